/*
 * Request with an int buy_id at tag 1 and two strings, platform and sign, at tags 2 and 3, all
 * optional. Defaults of 0 and the empty string are left off the wire, and unknown fields are kept
 * in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: payment

namespace payment
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateOrder")]
    public class CreateOrder : global::ProtoBuf.IExtensible
    {
        public CreateOrder() {}

        private int _buy_id;
        /// <summary>
        /// buy_id is also an int field in ApplePay, PayResultResponse and
        /// ShowListResponse.MoneyStatus, so the same value can be carried across those messages
        /// without conversion.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buy_id
        {
            get { return _buy_id; }
            set { _buy_id = value; }
        }
        private string _platform = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private string _sign = "";
        /// <summary>
        /// Sent as an opaque string; this class neither builds nor checks it.
        /// </summary>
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
