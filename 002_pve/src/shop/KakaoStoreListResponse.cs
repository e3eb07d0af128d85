using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: shop

namespace shop
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KakaoStoreListResponse")]
    public class KakaoStoreListResponse : global::ProtoBuf.IExtensible
    {
        public KakaoStoreListResponse() {}

        private readonly global::System.Collections.Generic.List<StoreInfo> _list = new global::System.Collections.Generic.List<StoreInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StoreInfo> list
        {
            get { return _list; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreInfo")]
        public class StoreInfo : global::ProtoBuf.IExtensible
        {
            public StoreInfo() {}

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
