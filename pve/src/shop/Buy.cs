/*
 * Purchase request made of four int fields at tags 1 to 4, all varints skipped while 0. The names
 * id, filter and shop_type, with their int type, recur in FindByTypeResponse.ShopInfo and
 * FindByType, though each message numbers its fields on its own.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: shop

namespace shop
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Buy")]
    public class Buy : global::ProtoBuf.IExtensible
    {
        public Buy() {}

        /// <summary>
        /// A 0 id is not written, so the receiver gets the same bytes as for a request with no id.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _filter;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int filter
        {
            get { return _filter; }
            set { _filter = value; }
        }
        /// <summary>
        /// A quantity of 0 is left out like any default, and a negative number, which the int type
        /// allows, takes ten bytes on the wire.
        /// </summary>
        private int _number;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        /// <summary>
        /// Tag 4 gives key byte 0x20; shop_type 2 is sent as 20 02.
        /// </summary>
        private int _shop_type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shop_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shop_type
        {
            get { return _shop_type; }
            set { _shop_type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
