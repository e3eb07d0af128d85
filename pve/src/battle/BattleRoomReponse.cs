/*
 * Reports a room by room_id and lists its members as RoleInfo entries in repeated field 2, one
 * nested message per member.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleRoomReponse")]
    public class BattleRoomReponse : global::ProtoBuf.IExtensible
    {
        public BattleRoomReponse() {}

        private long _room_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long room_id
        {
            get { return _room_id; }
            set { _room_id = value; }
        }
        /// <summary>
        /// This is a read-only reference: protobuf-net adds each decoded RoleInfo through the
        /// getter, so the list is never null and keeps the order the entries arrived in. An empty
        /// list writes no field 2 at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleInfo> _roles = new global::System.Collections.Generic.List<RoleInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleInfo> roles
        {
            get { return _roles; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
