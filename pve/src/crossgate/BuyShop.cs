/*
 * Request message with one int, shop_id, at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: crossgate

namespace crossgate
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyShop")]
    public class BuyShop : global::ProtoBuf.IExtensible
    {
        public BuyShop() {}

        private int _shop_id;
        /// <summary>
        /// Written as a varint; a shop_id of 0 equals the DefaultValue and is skipped on write, so
        /// 0 cannot be told apart from an unset field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shop_id
        {
            get { return _shop_id; }
            set { _shop_id = value; }
        }
        /// <summary>
        /// Lazily created holder for unknown fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
