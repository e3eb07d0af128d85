/*
 * Response with a string order_id, an int diamond and a string sign under tags 1 to 3. Each field
 * is optional and is left off the wire when it equals its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: payment

namespace payment
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateOrderResponse")]
    public class CreateOrderResponse : global::ProtoBuf.IExtensible
    {
        public CreateOrderResponse() {}

        private string _order_id = "";
        /// <summary>
        /// order_id is a string here, but ApplePay and ApplePayResponse declare it as an int. A
        /// value passed from this response into ApplePay must be parsed first, and non-numeric or
        /// out-of-range text cannot be represented there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string order_id
        {
            get { return _order_id; }
            set { _order_id = value; }
        }
        private int _diamond;
        /// <summary>
        /// A value of 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        private string _sign = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
