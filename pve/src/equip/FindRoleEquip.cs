/*
 * Declares a protobuf contract with no fields of its own, so an instance serializes to zero bytes
 * unless unknown tags from an earlier read were kept in its extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindRoleEquip")]
    public class FindRoleEquip : global::ProtoBuf.IExtensible
    {
        public FindRoleEquip() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
