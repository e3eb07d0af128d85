/*
 * Defines a protobuf-net reply with a timestamp and the modify flag. Each value is written only
 * when it differs from its default, and unknown fields received are kept in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: account

namespace account
{
    /// <summary>
    /// modify is true when a password is already set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AccountBindInfoResponse")]
    public class AccountBindInfoResponse : global::ProtoBuf.IExtensible
    {
        public AccountBindInfoResponse() {}

        private int _timestamp;
        /// <summary>
        /// Field tag 1 is an int written as a plain varint. Because DefaultValue is 0, protobuf-net
        /// leaves a 0 off the wire, and an absent field reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private bool _modify;
        /// <summary>
        /// Field tag 2: false is the default, so a missing modify and an explicit false look the
        /// same to the receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"modify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool modify
        {
            get { return _modify; }
            set { _modify = value; }
        }
        /// <summary>
        /// Holds fields this class does not declare, so they survive a read and rewrite. It is
        /// created only when asked with createIfMissing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
