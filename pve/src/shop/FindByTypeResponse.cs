/*
 * Reply to a shop query: a repeated ShopInfo at tag 1, each a length-prefixed sub-message of ten
 * int fields at tags 1 to 10. Every field is a varint left off the wire when 0, so an entry with
 * only id 5 set costs four bytes in the list: key 0x0A, length 2, then 08 05. The list is read by
 * appending, so entries keep the order the sender wrote them in.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: shop

namespace shop
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindByTypeResponse")]
    public class FindByTypeResponse : global::ProtoBuf.IExtensible
    {
        public FindByTypeResponse() {}

        /// <summary>
        /// Readonly and never null; a reply with no entries writes no bytes and reads back as an
        /// empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ShopInfo> _list = new global::System.Collections.Generic.List<ShopInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ShopInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// restrict: 1 daily, 2 weekly, 3 per role, 4 discount (percent paid).
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopInfo")]
        public class ShopInfo : global::ProtoBuf.IExtensible
        {
            public ShopInfo() {}

            /// <summary>
            /// This id, not item_id, is the field whose name and int type Buy.id shares.
            /// </summary>
            private int _id;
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
            /// <summary>
            /// As with every field here, 0 is not written, so an unset item_number and one set to 0
            /// decode alike.
            /// </summary>
            private int _item_number;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int item_number
            {
                get { return _item_number; }
                set { _item_number = value; }
            }
            /// <summary>
            /// An int with no bound in this class; values above 127 take two varint bytes.
            /// </summary>
            private int _vip;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int vip
            {
                get { return _vip; }
                set { _vip = value; }
            }
            /// <summary>
            /// Values other than those listed are still carried as plain ints; this class does not
            /// check them.
            /// </summary>
            private int _restrict;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"restrict", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int restrict
            {
                get { return _restrict; }
                set { _restrict = value; }
            }
            /// <summary>
            /// Carried as a signed int, so a negative count encodes in ten bytes and does not fail.
            /// </summary>
            private int _leave_number;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"leave_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int leave_number
            {
                get { return _leave_number; }
                set { _leave_number = value; }
            }
            /// <summary>
            /// No arithmetic on price and discount happens in this class; both travel as separate
            /// raw ints.
            /// </summary>
            private int _discount;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int discount
            {
                get { return _discount; }
                set { _discount = value; }
            }
            /// <summary>
            /// price_type and pay_item_id are independent ints; nothing in this class ties a given
            /// price_type to a nonzero pay_item_id.
            /// </summary>
            private int _price_type;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"price_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int price_type
            {
                get { return _price_type; }
                set { _price_type = value; }
            }
            private int _pay_item_id;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"pay_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int pay_item_id
            {
                get { return _pay_item_id; }
                set { _pay_item_id = value; }
            }
            /// <summary>
            /// Tag 10 still fits a one-byte key, 0x50, as every tag up to 15 does; a price of 150
            /// is sent as 50 96 01.
            /// </summary>
            private int _price;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int price
            {
                get { return _price; }
                set { _price = value; }
            }
            /// <summary>
            /// Each ShopInfo keeps its own unknown fields, apart from the outer response's
            /// extension object.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
