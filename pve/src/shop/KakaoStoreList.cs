/*
 * Declares a protobuf message with no fields of its own, so serializing it yields an empty
 * payload. Any tagged fields it receives on read are held only in its extension buffer.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: shop

namespace shop
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KakaoStoreList")]
    public class KakaoStoreList : global::ProtoBuf.IExtensible
    {
        public KakaoStoreList() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
