/*
 * Protobuf-net message returning fifteen optional fields under tags 1 to 15: group_id, name and
 * the other guild fields, then position, the contribution fields and dissolute_time. Every field
 * has a DefaultValue, so protobuf-net writes only the fields that differ from 0 or the empty
 * string. A reader sees the default for each field left out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    /// <summary>
    /// The player's guild and the player's place in it. dissolute_time is above 0 while a dissolve
    /// ordered by the chairman counts down.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterGroupResponse")]
    public class EnterGroupResponse : global::ProtoBuf.IExtensible
    {
        public EnterGroupResponse() {}

        private long _group_id;
        /// <summary>
        /// A long like the group_id returned by CreateGroupResponse. 0 is the default and is left
        /// off the wire, so a response with group_id 0 decodes the same as one without it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long group_id
        {
            get { return _group_id; }
            set { _group_id = value; }
        }
        private string _name = "";
        /// <summary>
        /// The string fields start as the empty string, so name, notice and declaration hold no
        /// null until one is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _level;
        /// <summary>
        /// level and icon are plain ints. For example, a response with only group_id and name set
        /// reads back with level 0 and icon 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _icon;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// notice and declaration are tags 5 and 6 here but tags 4 and 3 in EditGroup, because each
        /// message numbers its own fields.
        /// </summary>
        private string _notice = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }
        private string _declaration = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"declaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string declaration
        {
            get { return _declaration; }
            set { _declaration = value; }
        }
        private int _money;
        /// <summary>
        /// An int, so money is limited to the int range, and a negative amount would be sent as a
        /// ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int money
        {
            get { return _money; }
            set { _money = value; }
        }
        private int _member_number;
        /// <summary>
        /// member_number and member_max are independent fields; nothing in this class keeps
        /// member_number at or below member_max.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"member_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member_number
        {
            get { return _member_number; }
            set { _member_number = value; }
        }
        private int _member_max;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"member_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member_max
        {
            get { return _member_max; }
            set { _member_max = value; }
        }
        private int _position;
        /// <summary>
        /// position is an int with no enum behind it here, so its meaning rests on the values the
        /// sender uses.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }
        private int _contribution;
        /// <summary>
        /// contribution and contributions differ by one letter but are separate fields under tags
        /// 11 and 12. Swapping them would still compile.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int contribution
        {
            get { return _contribution; }
            set { _contribution = value; }
        }
        private int _contributions;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"contributions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int contributions
        {
            get { return _contributions; }
            set { _contributions = value; }
        }
        private int _contribution_time;
        /// <summary>
        /// contribution_time and contribution_time_max are independent ints, with no check here
        /// that the first stays at or below the second.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"contribution_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int contribution_time
        {
            get { return _contribution_time; }
            set { _contribution_time = value; }
        }
        private int _contribution_time_max;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"contribution_time_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int contribution_time_max
        {
            get { return _contribution_time_max; }
            set { _contribution_time_max = value; }
        }
        private int _dissolute_time;
        /// <summary>
        /// An int, not a long. A value of 0, the default, is not written, so a response without tag
        /// 15 reads as no countdown.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"dissolute_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dissolute_time
        {
            get { return _dissolute_time; }
            set { _dissolute_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
