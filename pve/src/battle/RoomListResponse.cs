/*
 * Returns rooms as a protobuf-net message holding a repeated RoomInfo list under tag 1. Each entry
 * gives a room id, its master RoleInfo and a player count. The list object is created once with
 * the message and never replaced, so the serializer and callers fill that same instance.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomListResponse")]
    public class RoomListResponse : global::ProtoBuf.IExtensible
    {
        public RoomListResponse() {}

        /// <summary>
        /// Readonly with no setter, so callers add to or clear this list. Merging into an existing
        /// instance appends decoded entries after any already present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoomInfo> _rooms = new global::System.Collections.Generic.List<RoomInfo>();
        /// <summary>
        /// An empty list writes nothing, so a reply with no rooms decodes to an empty list rather
        /// than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"rooms", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoomInfo> rooms
        {
            get { return _rooms; }
        }

        /// <summary>
        /// Nested contract whose tags 1 to 3 are numbered independently of the outer message's
        /// tags.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomInfo")]
        public class RoomInfo : global::ProtoBuf.IExtensible
        {
            public RoomInfo() {}

            private long _room_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long room_id
            {
                get { return _room_id; }
                set { _room_id = value; }
            }
            private RoleInfo _master;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"master", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public RoleInfo master
            {
                get { return _master; }
                set { _master = value; }
            }
            private int _player_num;
            /// <summary>
            /// A count of zero matches the default and is omitted, and readers get zero back.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int player_num
            {
                get { return _player_num; }
                set { _player_num = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
