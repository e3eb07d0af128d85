/*
 * Defines a protobuf message with one repeated field: a list of nested StoreInfo entries, each
 * with five optional int fields under tags 1 to 5. Decoding appends one StoreInfo per occurrence
 * of tag 1 to the list created with the instance, in wire order. Every StoreInfo field equal to 0
 * is skipped on write, so a zero value and an absent one decode the same.
 */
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

        /// <summary>
        /// Created with the object and never reassigned, so it is never null. The serializer adds
        /// to it, and merging into an instance that already holds entries appends to them rather
        /// than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<StoreInfo> _list = new global::System.Collections.Generic.List<StoreInfo>();
        /// <summary>
        /// Each entry is written as key 0x0A (tag 1, wire type 2), then its byte length and its own
        /// fields. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StoreInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// An item of the secret shop: what it sells and for which price (price_type: the kind of currency).
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreInfo")]
        public class StoreInfo : global::ProtoBuf.IExtensible
        {
            public StoreInfo() {}

            private int _id;
            /// <summary>
            /// TwosComplement writes a plain varint: 300 takes the two bytes AC 02, and any
            /// negative value takes ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }
            private int _item_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int item_id
            {
                get { return _item_id; }
                set { _item_id = value; }
            }
            private int _item_number;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int item_number
            {
                get { return _item_number; }
                set { _item_number = value; }
            }
            private int _price_type;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"price_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int price_type
            {
                get { return _price_type; }
                set { _price_type = value; }
            }
            private int _price;
            /// <summary>
            /// A price of 0 is never written, and a missing price reads back as 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int price
            {
                get { return _price; }
                set { _price = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Holds fields whose tag numbers the contract does not declare, so they survive a read
        /// followed by a write. The buffer is created only when asked for with createIfMissing
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
