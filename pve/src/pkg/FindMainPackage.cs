/*
 * Protobuf-net message with no fields. Its encoding is empty apart from any unknown tags kept in
 * the extension holder.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pkg

namespace pkg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindMainPackage")]
    public class FindMainPackage : global::ProtoBuf.IExtensible
    {
        public FindMainPackage() {}

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns that holder, built on demand only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
