/*
 * An empty protobuf-net request that writes no fields; its extension object only keeps unknown
 * fields, so a read followed by a write carries them through.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindWords")]
    public class FindWords : global::ProtoBuf.IExtensible
    {
        public FindWords() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
