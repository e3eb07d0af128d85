/*
 * Names a room by room_id and a gift.ActivityType value. It has the same layout as
 * BattleRoomPrepare and BattleRoomStart, so only the decoded message type distinguishes these
 * requests.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JoinRoom")]
    public class JoinRoom : global::ProtoBuf.IExtensible
    {
        public JoinRoom() {}

        /// <summary>
        /// Zero is the DefaultValue, so a room_id of 0 is omitted and decodes as 0.
        /// </summary>
        private long _room_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long room_id
        {
            get { return _room_id; }
            set { _room_id = value; }
        }
        /// <summary>
        /// Field 2 has no DefaultValue attribute and is encoded like the type fields of the sibling
        /// room messages.
        /// </summary>
        private gift.ActivityType _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public gift.ActivityType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
