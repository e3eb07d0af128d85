/*
 * Defines HomeMessageResponse, which holds a role_id, a repeated logs list of nested MessageLog
 * records, a popularity and an index under tags 1 to 4. Each MessageLog carries an id, a role_id
 * of its own, nickname, career, level, vip, the message text and an int created_at. protobuf-net
 * appends every tag-2 entry to logs in wire order. The outer message and each MessageLog keep
 * separate extension objects for unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeMessageResponse")]
    public class HomeMessageResponse : global::ProtoBuf.IExtensible
    {
        public HomeMessageResponse() {}

        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// This list is readonly with no setter, so the serializer appends into this instance.
        /// Merging into an object that already holds entries therefore adds to them instead of
        /// replacing them. An empty list is sent as nothing and reads back empty, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MessageLog> _logs = new global::System.Collections.Generic.List<MessageLog>();
        [global::ProtoBuf.ProtoMember(2, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MessageLog> logs
        {
            get { return _logs; }
        }
        /// <summary>
        /// popularity is a long, wider than the int index. A value of 0 is omitted and reads back
        /// as 0.
        /// </summary>
        private long _popularity;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"popularity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long popularity
        {
            get { return _popularity; }
            set { _popularity = value; }
        }
        /// <summary>
        /// index uses tag 4 here but tag 2 in HomeMessage, so although both messages hold role_id
        /// at tag 1, they cannot be decoded as one another.
        /// </summary>
        private int _index;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// One entry of logs. Its role_id is separate from the outer role_id, and any field left at
        /// 0 or "" is skipped when written.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessageLog")]
        public class MessageLog : global::ProtoBuf.IExtensible
        {
            public MessageLog() {}

            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }
            private long _role_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }
            private string _nickname = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }
            private int _career;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int career
            {
                get { return _career; }
                set { _career = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _vip;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int vip
            {
                get { return _vip; }
                set { _vip = value; }
            }
            /// <summary>
            /// message defaults to "" rather than null, so an entry sent without text reads back
            /// with an empty message.
            /// </summary>
            private string _message = "";
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string message
            {
                get { return _message; }
                set { _message = value; }
            }
            /// <summary>
            /// created_at is an int, not a long, so it holds at most 2147483647, and a negative
            /// value would be written as a ten-byte varint.
            /// </summary>
            private int _created_at;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"created_at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int created_at
            {
                get { return _created_at; }
                set { _created_at = value; }
            }
            /// <summary>
            /// Unknown fields of this MessageLog, kept per entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Unknown fields of the response itself, separate from those inside each MessageLog.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
