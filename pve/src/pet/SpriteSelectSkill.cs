/*
 * Sends one optional skill_id in a protobuf-net message named SpriteSelectSkill.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpriteSelectSkill")]
    public class SpriteSelectSkill : global::ProtoBuf.IExtensible
    {
        public SpriteSelectSkill() {}

        /// <summary>
        /// Tag 1 is a signed varint. A skill_id of 0 equals the DefaultValue and is never written,
        /// which makes it indistinguishable from an absent field.
        /// </summary>
        private int _skill_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown tags are kept here so they can be written back out.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
