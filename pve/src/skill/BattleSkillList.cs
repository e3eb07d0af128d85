/*
 * Declares a protobuf message with no fields, so an instance serializes to an empty payload, and
 * unknown incoming fields land only in the extension buffer.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: skill

namespace skill
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSkillList")]
    public class BattleSkillList : global::ProtoBuf.IExtensible
    {
        public BattleSkillList() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
