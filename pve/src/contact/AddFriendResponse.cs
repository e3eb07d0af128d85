/*
 * Wraps a single FriendsInfo under field 1 and nothing else.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: contact

namespace contact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendResponse")]
    public class AddFriendResponse : global::ProtoBuf.IExtensible
    {
        public AddFriendResponse() {}

        /// <summary>
        /// Starts null and has no DefaultValue. A null friendInfo is not written, so an empty
        /// payload reads back with friendInfo still null, and callers need a null check.
        /// </summary>
        private FriendsInfo _friendInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public FriendsInfo friendInfo
        {
            get { return _friendInfo; }
            set { _friendInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
