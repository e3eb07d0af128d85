/*
 * Defines a protobuf-net message pairing a RankingType with a repeated list of RankingInfo rows.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: ranking

namespace ranking
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindRankingByTypeResponse")]
    public class FindRankingByTypeResponse : global::ProtoBuf.IExtensible
    {
        public FindRankingByTypeResponse() {}

        private RankingType _type;
        /// <summary>
        /// type is field 1 and has no DefaultValue attribute; it starts at the enum's zero value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RankingType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The list is readonly and never null, and decoded rows are appended in wire order. Each
        /// row also carries its own type field, which this type does not check against field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankingInfo> _list = new global::System.Collections.Generic.List<RankingInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankingInfo> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
