/*
 * Declares a protobuf message with no fields. It serializes to zero bytes and keeps any
 * unrecognized fields in its extension buffer.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: skill

namespace skill
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillList")]
    public class SkillList : global::ProtoBuf.IExtensible
    {
        public SkillList() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
