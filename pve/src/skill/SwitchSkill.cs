/*
 * Defines a protobuf message with one optional int, group_id, under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: skill

namespace skill
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SwitchSkill")]
    public class SwitchSkill : global::ProtoBuf.IExtensible
    {
        public SwitchSkill() {}

        private int _group_id;
        /// <summary>
        /// A group_id of 7 encodes as 08 07. Zero is omitted, so sending 0 yields an empty payload
        /// that cannot be told apart from an unset group.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int group_id
        {
            get { return _group_id; }
            set { _group_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
