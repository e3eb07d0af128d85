/*
 * Protobuf contract with no fields of its own; it encodes to an empty body, and any unknown tags
 * it receives are held in extensionObject for writing back out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GildSummary")]
    public class GildSummary : global::ProtoBuf.IExtensible
    {
        public GildSummary() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
