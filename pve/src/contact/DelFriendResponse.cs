/*
 * Returns one long friend_id under field 1, with the same number and type DelFriend uses, so the
 * bytes of one parse as the other.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: contact

namespace contact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DelFriendResponse")]
    public class DelFriendResponse : global::ProtoBuf.IExtensible
    {
        public DelFriendResponse() {}

        /// <summary>
        /// Zero is omitted on write, so a reply with friend_id 0 is an empty payload.
        /// </summary>
        private long _friend_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friend_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long friend_id
        {
            get { return _friend_id; }
            set { _friend_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
