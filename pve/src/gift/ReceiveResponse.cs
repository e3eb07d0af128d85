/*
 * Protobuf-net message with no fields of its own; it encodes to zero bytes unless its extension
 * object holds unknown fields kept from an earlier read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveResponse")]
    public class ReceiveResponse : global::ProtoBuf.IExtensible
    {
        public ReceiveResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
