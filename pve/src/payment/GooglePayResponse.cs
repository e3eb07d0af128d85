/*
 * Response with a string order_id at tag 1 and a boolean result at tag 2. It has the same layout
 * as ApplePayResponse except that order_id is a string.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: payment

namespace payment
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GooglePayResponse")]
    public class GooglePayResponse : global::ProtoBuf.IExtensible
    {
        public GooglePayResponse() {}

        private string _order_id = "";
        /// <summary>
        /// An empty order_id is the default and is omitted, so it decodes as empty, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string order_id
        {
            get { return _order_id; }
            set { _order_id = value; }
        }
        private bool _result;
        /// <summary>
        /// False is omitted on write, so a reply containing only an order id reads as result false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
