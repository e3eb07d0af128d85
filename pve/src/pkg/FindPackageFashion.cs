/*
 * Protobuf-net message without fields. It encodes to zero bytes unless unrecognised tags were kept
 * from an earlier read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pkg

namespace pkg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindPackageFashion")]
    public class FindPackageFashion : global::ProtoBuf.IExtensible
    {
        public FindPackageFashion() {}

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Those tags are kept through this lazily created holder.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
