/*
 * Protobuf contract with no declared fields; it writes an empty body apart from any unknown tags
 * kept in extensionObject from a previous read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefineSummary")]
    public class RefineSummary : global::ProtoBuf.IExtensible
    {
        public RefineSummary() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
