/*
 * Defines the protobuf-net login reply with the account number, a gm flag and the lock time. Each
 * value equal to its default is left off the wire and reads back as 0 or false. Unknown fields are
 * kept in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: account

namespace account
{
    /// <summary>
    /// lockedAt is set (a time stamp) when the account is locked.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginResponse")]
    public class LoginResponse : global::ProtoBuf.IExtensible
    {
        public LoginResponse() {}

        private int _account_id;
        /// <summary>
        /// Field tag 1: an absent account_id reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int account_id
        {
            get { return _account_id; }
            set { _account_id = value; }
        }
        private bool _gm;
        /// <summary>
        /// Field tag 2: false is the default, so it is sent only when true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool gm
        {
            get { return _gm; }
            set { _gm = value; }
        }
        private int _lockedAt;
        /// <summary>
        /// An unlocked reply leaves this at 0, which is also the value an absent field reads as. It
        /// is written as a plain varint like the other ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lockedAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lockedAt
        {
            get { return _lockedAt; }
            set { _lockedAt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
