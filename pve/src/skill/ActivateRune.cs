/*
 * Defines a protobuf message with a single optional int, skill_id, under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: skill

namespace skill
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivateRune")]
    public class ActivateRune : global::ProtoBuf.IExtensible
    {
        public ActivateRune() {}

        private int _skill_id;
        /// <summary>
        /// A skill_id of 0 is not written, and a missing field reads back as 0, so a receiver
        /// cannot tell id 0 from no id. Id 5 encodes as 08 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
