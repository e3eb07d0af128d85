/*
 * Declares no fields of its own, so an encoded BattleScore is empty apart from any unknown fields
 * preserved through GetExtensionObject; its type alone is the content.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleScore")]
    public class BattleScore : global::ProtoBuf.IExtensible
    {
        public BattleScore() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
