/*
 * Request message with five optional fields under tags 1 to 5: two 32-bit integers, two strings
 * and a 64-bit integer. Any field whose value equals its DefaultValue is skipped when writing, so
 * zero numbers and empty strings are absent from the payload and decode back to the same defaults.
 * Unknown fields received are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: payment

namespace payment
{
    /// <summary>
    /// amount is the cost in hundredths.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ApplePay")]
    public class ApplePay : global::ProtoBuf.IExtensible
    {
        public ApplePay() {}

        private int _order_id;
        /// <summary>
        /// order_id is an int here, while CreateOrderResponse, GooglePayResponse and
        /// PayResultResponse carry order_id as a string, so values must be converted when passed
        /// between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int order_id
        {
            get { return _order_id; }
            set { _order_id = value; }
        }
        private int _buy_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buy_id
        {
            get { return _buy_id; }
            set { _buy_id = value; }
        }
        private string _type = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _receipt = "";
        /// <summary>
        /// Strings are written length-prefixed as UTF-8, and an empty string is treated as unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string receipt
        {
            get { return _receipt; }
            set { _receipt = value; }
        }
        private long _amount;
        /// <summary>
        /// Because this field is a long, the amount can exceed the int range: for example,
        /// 250000000000 fits here but would not fit in an int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
