/*
 * Defines a protobuf message with a count and two repeated nested lists: SkillLose pairs under tag
 * 2 and SkillGroup entries under tag 3. Each SkillGroup holds its own scalar fields plus a
 * repeated list of SkillInfo, and each SkillInfo holds a repeated int list and an int, so the
 * message nests three levels deep. Repeated fields are read-only lists filled in wire order, and
 * scalars default to 0 or false and are omitted when equal to that default. Tags 2 and 3 may
 * arrive interleaved, since each entry is appended to its own list by tag.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: skill

namespace skill
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillListResponse")]
    public class SkillListResponse : global::ProtoBuf.IExtensible
    {
        public SkillListResponse() {}

        private int _rune_chip_number;
        /// <summary>
        /// Tag 1 varint. Zero is omitted, so a count of 0 and a missing field both read back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rune_chip_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rune_chip_number
        {
            get { return _rune_chip_number; }
            set { _rune_chip_number = value; }
        }
        /// <summary>
        /// Each SkillLose is written under key 0x12 (tag 2, wire type 2), followed by its length.
        /// The list starts empty and is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SkillLose> _lose_list = new global::System.Collections.Generic.List<SkillLose>();
        [global::ProtoBuf.ProtoMember(2, Name=@"lose_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillLose> lose_list
        {
            get { return _lose_list; }
        }
        /// <summary>
        /// Key 0x1A, tag 3, length-delimited. Each SkillGroup body contains its whole SkillInfo
        /// list, so its length prefix grows with that list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SkillGroup> _list = new global::System.Collections.Generic.List<SkillGroup>();
        [global::ProtoBuf.ProtoMember(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillGroup> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Pairs a skill_id at tag 1 with an int lose at tag 2, both plain varints.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillLose")]
        public class SkillLose : global::ProtoBuf.IExtensible
        {
            public SkillLose() {}

            private int _skill_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skill_id
            {
                get { return _skill_id; }
                set { _skill_id = value; }
            }
            private int _lose;
            /// <summary>
            /// A lose of 0 is omitted, so such a pair carries only its skill_id. With both fields
            /// at 0 the entry is an empty body, written as 12 00, yet it still decodes as one list
            /// element.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int lose
            {
                get { return _lose; }
                set { _lose = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// type is 1-based.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillGroup")]
        public class SkillGroup : global::ProtoBuf.IExtensible
        {
            public SkillGroup() {}

            private int _type;
            /// <summary>
            /// Because 0 is the omitted default, a 1-based type is always written. A decoded 0
            /// means tag 1 was absent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _enable_skill_id;
            /// <summary>
            /// Shares its name and tag 2 with SkillInfo.enable_skill_id, but the two are separate
            /// fields in separate messages, and nothing in this code links them.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enable_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int enable_skill_id
            {
                get { return _enable_skill_id; }
                set { _enable_skill_id = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private bool _is_new;
            /// <summary>
            /// Tag 4 bool, written as 20 01 when true and omitted when false.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_new", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_new
            {
                get { return _is_new; }
                set { _is_new = value; }
            }
            /// <summary>
            /// Tag 5, length-delimited. Each SkillInfo is written as key 0x2A, then its length and
            /// body, in list order.
            /// </summary>
            private readonly global::System.Collections.Generic.List<SkillInfo> _list = new global::System.Collections.Generic.List<SkillInfo>();
            [global::ProtoBuf.ProtoMember(5, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<SkillInfo> list
            {
                get { return _list; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// skill_list: the skill id first, then its runes.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillInfo")]
        public class SkillInfo : global::ProtoBuf.IExtensible
        {
            public SkillInfo() {}

            /// <summary>
            /// A repeated int with IsPacked unset, so each element gets its own tag-1 varint: the
            /// list 12, 3 becomes 08 0C 08 03. Order is kept, and repeated values stay.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _skill_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(1, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> skill_list
            {
                get { return _skill_list; }
            }
            private int _enable_skill_id;
            /// <summary>
            /// Tag 2 varint (key 0x10), omitted when 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enable_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int enable_skill_id
            {
                get { return _enable_skill_id; }
                set { _enable_skill_id = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Keeps fields with undeclared tag numbers so they survive a read followed by a write. The
        /// buffer is created lazily when requested with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
