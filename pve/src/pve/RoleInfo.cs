/*
 * Holds a member's identity and standing: a long role id, name and server name strings, int level,
 * career, vip, combat power and status, and a master flag. MatchRoomInfoResponse and
 * MatchRoomListResponse.Info both carry this type, so changing a field number here changes both.
 * Every field is optional with a DefaultValue, so a zero, false or empty value is omitted when
 * serialized and reads back as that same default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    /// <summary>
    /// One member of a dungeon or challenge room.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleInfo")]
    public class RoleInfo : global::ProtoBuf.IExtensible
    {
        public RoleInfo() {}

        /// <summary>
        /// A long varint; an id of 0 is not written, so it cannot be told apart from a missing id.
        /// </summary>
        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Initialized to an empty string to match its DefaultValue, so a fresh instance has a
        /// non-null name.
        /// </summary>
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
        private int _career;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }
        private int _vip;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vip
        {
            get { return _vip; }
            set { _vip = value; }
        }
        /// <summary>
        /// The only bool in the type; true is written as key 0x30 followed by 1, and false is not
        /// written at all.
        /// </summary>
        private bool _master;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"master", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool master
        {
            get { return _master; }
            set { _master = value; }
        }
        /// <summary>
        /// Field 7 behaves like nickname: it is empty by default and omitted when empty.
        /// </summary>
        private string _server_name = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string server_name
        {
            get { return _server_name; }
            set { _server_name = value; }
        }
        /// <summary>
        /// An int rather than a long, so values above 2147483647 cannot be held; 50,000 takes three
        /// bytes as a varint.
        /// </summary>
        private int _combat_power;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"combat_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int combat_power
        {
            get { return _combat_power; }
            set { _combat_power = value; }
        }
        /// <summary>
        /// Carried as a plain int with no enum type attached, so any value, including a negative
        /// one, decodes without checks.
        /// </summary>
        private int _status;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
