/*
 * Request message with no fields, so it encodes to an empty payload; any undeclared fields
 * received are kept in its extension object and written back out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: payment

namespace payment
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFirstRechargeReward")]
    public class GetFirstRechargeReward : global::ProtoBuf.IExtensible
    {
        public GetFirstRechargeReward() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
