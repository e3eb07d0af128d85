/*
 * Defines a protobuf-net message with one field, type, a RankingType enum as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: ranking

namespace ranking
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankingModel")]
    public class RankingModel : global::ProtoBuf.IExtensible
    {
        public RankingModel() {}

        private RankingType _type;
        /// <summary>
        /// No DefaultValue attribute is given here, so a new instance holds the enum's zero value
        /// until type is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RankingType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
