/*
 * Defines a protobuf message that returns a repeated list of BattleSkillInfo entries, each giving
 * a skill id, level, type and a bool flag under tags 1 to 4. Entries are appended in wire order,
 * so the list keeps the sender's order and duplicate entries stay separate. Every nested field is
 * optional with 0 or false as its default, and defaults are never written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: skill

namespace skill
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSkillListResponse")]
    public class BattleSkillListResponse : global::ProtoBuf.IExtensible
    {
        public BattleSkillListResponse() {}

        /// <summary>
        /// Get-only and created with the instance, so callers fill it through Add. It starts empty,
        /// and an empty list adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleSkillInfo> _list = new global::System.Collections.Generic.List<BattleSkillInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleSkillInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// type is the 1-based battle slot.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSkillInfo")]
        public class BattleSkillInfo : global::ProtoBuf.IExtensible
        {
            public BattleSkillInfo() {}

            private int _skill_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skill_id
            {
                get { return _skill_id; }
                set { _skill_id = value; }
            }
            private int _level;
            /// <summary>
            /// Tag 2 varint, omitted when 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _type;
            /// <summary>
            /// Because 0 is the omitted default, any slot numbered from 1 is always written. A
            /// decoded 0 only means tag 3 was absent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private bool _has_new;
            /// <summary>
            /// Bool at tag 4: true is written as key 0x20 followed by 01, and false is left out.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"has_new", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool has_new
            {
                get { return _has_new; }
                set { _has_new = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Keeps fields with undeclared tags so they survive a read followed by a write. The buffer
        /// exists only once it is requested with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
