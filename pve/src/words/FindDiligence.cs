/*
 * An empty protobuf-net message with no fields of its own, so it serializes to zero bytes unless
 * unknown fields kept in its extension object are written back.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindDiligence")]
    public class FindDiligence : global::ProtoBuf.IExtensible
    {
        public FindDiligence() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
