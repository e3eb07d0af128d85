/*
 * Reply message that declares no fields, so a fresh instance serializes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: contact

namespace contact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaKaoGetGiftResponse")]
    public class KaKaoGetGiftResponse : global::ProtoBuf.IExtensible
    {
        public KaKaoGetGiftResponse() {}

        /// <summary>
        /// Any fields received on the wire are kept here by protobuf-net and written back out on
        /// re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
