/*
 * Describes one room: a label, a map id, an optional lib.Position and its members as shared
 * RoleInfo messages. label and map_id are varints that are omitted when zero. position is a nested
 * message that is written only when it is not null. roles is a read-only list that decoding
 * appends to.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    /// <summary>
    /// An empty roles list means the room is gone; position is in hundredths of a world unit.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchRoomInfoResponse")]
    public class MatchRoomInfoResponse : global::ProtoBuf.IExtensible
    {
        public MatchRoomInfoResponse() {}

        private int _label;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int label
        {
            get { return _label; }
            set { _label = value; }
        }
        private int _map_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        /// <summary>
        /// No default is assigned, so _position stays null until it is set; a message without field
        /// 3 leaves it null, and readers must check for that.
        /// </summary>
        private lib.Position _position;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public lib.Position position
        {
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>
        /// Reuses RoleInfo, the same member type carried by MatchRoomListResponse.Info, so a member
        /// decodes identically in both messages.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleInfo> _roles = new global::System.Collections.Generic.List<RoleInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleInfo> roles
        {
            get { return _roles; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
