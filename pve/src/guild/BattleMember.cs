/*
 * Describes one participant in a guild battle: identity, career and level, then battle state in
 * flags, rival, the x and y position, score and progress. BattleSummary sends a list of these, so
 * one message carries the members of both guilds, and the rival flag is the only field here that
 * can tell the sides apart. Every field is optional. Any field left at zero, false or empty is
 * omitted on the wire, so the receiver falls back to the field defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: guild

namespace guild
{
    /// <summary>
    /// flags counts the member's lost flags (3 is out); x and y place the member on the map.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleMember")]
    public class BattleMember : global::ProtoBuf.IExtensible
    {
        public BattleMember() {}

        /// <summary>
        /// A 64-bit varint in tag 1, omitted when 0.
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
        /// Initialized to an empty string to match DefaultValue(""), so an unset name is not
        /// written and reads back as empty rather than null.
        /// </summary>
        private string _role_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string role_name
        {
            get { return _role_name; }
            set { _role_name = value; }
        }
        /// <summary>
        /// career and level are plain ints with no stated range in this code; each is omitted at 0.
        /// </summary>
        private int _career;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// A plain int that nothing here caps or checks. A member with no flags lost sends no tag 5
        /// at all, since 0 is the default.
        /// </summary>
        private int _flags;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int flags
        {
            get { return _flags; }
            set { _flags = value; }
        }
        /// <summary>
        /// False is the default and is dropped when writing, so only members with rival set to true
        /// carry tag 6.
        /// </summary>
        private bool _rival;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool rival
        {
            get { return _rival; }
            set { _rival = value; }
        }
        /// <summary>
        /// x and y are separate varints; a member at (0, 0) sends neither, and a negative
        /// coordinate costs ten bytes.
        /// </summary>
        private int _x;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }
        private int _y;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }
        /// <summary>
        /// This is a per-member score; GuildSide carries its own score, and nothing in this code
        /// sums member scores into it.
        /// </summary>
        private int _score;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// progress has no stated range or unit in this code; it is sent as a varint and omitted at
        /// 0.
        /// </summary>
        private int _progress;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int progress
        {
            get { return _progress; }
            set { _progress = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
