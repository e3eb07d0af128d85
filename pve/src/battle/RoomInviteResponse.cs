/*
 * Holds one room invitation reply as a protobuf-net message: a room id, a RoleInfo and a combat
 * value under tags 1 to 3. Callers fill the properties and pass the object to the ProtoBuf
 * serializer, which takes each tag from the attributes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomInviteResponse")]
    public class RoomInviteResponse : global::ProtoBuf.IExtensible
    {
        public RoomInviteResponse() {}

        private long _room_id;
        /// <summary>
        /// Tag 1 is varint encoded. A value of zero equals the default, so it is left off the wire,
        /// and a reader that sees no tag 1 keeps zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long room_id
        {
            get { return _room_id; }
            set { _room_id = value; }
        }
        private RoleInfo _role;
        /// <summary>
        /// Tag 2 is an embedded message. A null role is not written and stays null when it is
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RoleInfo role
        {
            get { return _role; }
            set { _role = value; }
        }
        private int _combat;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int combat
        {
            get { return _combat; }
            set { _combat = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
