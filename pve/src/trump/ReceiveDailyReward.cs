/*
 * Defines a protobuf-net request carrying one RewardType value at tag 1, written as a varint of
 * the enum's underlying number. That enum field is the message's only content, and it has no
 * DefaultValue attribute, unlike the int fields elsewhere.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: trump

namespace trump
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveDailyReward")]
    public class ReceiveDailyReward : global::ProtoBuf.IExtensible
    {
        public ReceiveDailyReward() {}

        private RewardType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RewardType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
