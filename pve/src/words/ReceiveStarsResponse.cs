/*
 * An empty protobuf-net reply with no declared fields, so it serializes to zero bytes; only
 * unknown fields kept in its extension object would add any.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveStarsResponse")]
    public class ReceiveStarsResponse : global::ProtoBuf.IExtensible
    {
        public ReceiveStarsResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
