/*
 * Empty protobuf-net message with no declared fields, so it always serializes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TreeAcquire")]
    public class TreeAcquire : global::ProtoBuf.IExtensible
    {
        public TreeAcquire() {}

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare; it is created
        /// lazily, only when protobuf-net asks with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
