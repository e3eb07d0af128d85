/*
 * A protobuf-net message with no fields, which serializes to zero bytes. Only the message type
 * itself conveys anything, and any incoming fields go to the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrysisStart")]
    public class CrysisStart : global::ProtoBuf.IExtensible
    {
        public CrysisStart() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
