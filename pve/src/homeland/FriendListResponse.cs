/*
 * Defines FriendListResponse, a repeated list of nested FriendInfo records under tag 1. Each
 * FriendInfo holds a role_id, nickname, level, home_level, status and career. protobuf-net reads
 * each tag-1 entry into a new FriendInfo and appends it to list, so list order matches wire order.
 * The outer class and every FriendInfo keep their own extension object for unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendListResponse")]
    public class FriendListResponse : global::ProtoBuf.IExtensible
    {
        public FriendListResponse() {}

        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net adds to the instance created
        /// here while decoding. Merging into an object that already holds items appends rather than
        /// replaces. An empty list writes nothing and reads back as an empty list, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FriendInfo> _list = new global::System.Collections.Generic.List<FriendInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FriendInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// One entry of list, in which any field left at 0 or "" is skipped on write. For example,
        /// a friend with level 0, status 0 and an empty nickname encodes as its role_id and the
        /// remaining non-zero fields only. Even a FriendInfo with every field at its default still
        /// adds one item to list, because the entry's tag and zero length are written.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendInfo")]
        public class FriendInfo : global::ProtoBuf.IExtensible
        {
            public FriendInfo() {}

            private long _role_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }
            private string _nickname = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _home_level;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"home_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int home_level
            {
                get { return _home_level; }
                set { _home_level = value; }
            }
            private int _status;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int status
            {
                get { return _status; }
                set { _status = value; }
            }
            private int _career;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int career
            {
                get { return _career; }
                set { _career = value; }
            }
            /// <summary>
            /// Each FriendInfo keeps its unknown fields apart from those of the enclosing response.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Unknown fields of the response itself, held separately from those inside each
        /// FriendInfo.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
