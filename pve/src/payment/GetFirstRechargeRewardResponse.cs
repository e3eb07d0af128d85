/*
 * Response holding one optional boolean, result, under tag 1, with unknown incoming fields
 * retained in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: payment

namespace payment
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFirstRechargeRewardResponse")]
    public class GetFirstRechargeRewardResponse : global::ProtoBuf.IExtensible
    {
        public GetFirstRechargeRewardResponse() {}

        private bool _result;
        /// <summary>
        /// False equals the DefaultValue and is not written, so an empty payload and an explicit
        /// false decode the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
