/*
 * Defines the reply carrying a player's wanted-list state: a repeated list of fight Records, an
 * optional nested RoleInfo, and four optional varint counters. Records and RoleInfo are nested
 * message types, each with its own tag numbering and extension object. The records list is created
 * once and filled by appending. role_info is the only field that can be null after a read, because
 * it has no initializer or default. The counters default to 0 and are omitted when 0, so a missing
 * counter reads as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: wanted

namespace wanted
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WantedListInfoResponse")]
    public class WantedListInfoResponse : global::ProtoBuf.IExtensible
    {
        public WantedListInfoResponse() {}

        /// <summary>
        /// The list is never null. Reading into an instance that already holds records appends the
        /// new ones after the existing ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Record> _records = new global::System.Collections.Generic.List<Record>();
        /// <summary>
        /// Each Record is written as a separate length-delimited tag-1 block. An empty list writes
        /// nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Record> records
        {
            get { return _records; }
        }
        /// <summary>
        /// Unlike the other fields, this starts null and stays null when tag 2 is absent. Readers
        /// must null-check it before using rank, win or lose.
        /// </summary>
        private RoleInfo _role_info;
        /// <summary>
        /// The embedded message is written only when non-null, as a length-delimited block holding
        /// RoleInfo's own tags 1 to 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RoleInfo role_info
        {
            get { return _role_info; }
            set { _role_info = value; }
        }
        private int _history_ranking;
        /// <summary>
        /// Tag 3 is a plain varint that defaults to 0. The class applies no rule linking it to the
        /// rank inside role_info.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"history_ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int history_ranking
        {
            get { return _history_ranking; }
            set { _history_ranking = value; }
        }
        private int _challenge;
        /// <summary>
        /// The challenge count is sent as given. A value of 0 is the default and is left off the
        /// wire, so "none" and "not sent" read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"challenge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int challenge
        {
            get { return _challenge; }
            set { _challenge = value; }
        }
        private int _escape_cooldown;
        /// <summary>
        /// escape_cooldown is a single int with no unit fixed by the code here. It is omitted when
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"escape_cooldown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int escape_cooldown
        {
            get { return _escape_cooldown; }
            set { _escape_cooldown = value; }
        }
        private int _fetch_reward;
        /// <summary>
        /// fetch_reward is an int rather than a bool, so values other than 0 and 1 pass through
        /// unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fetch_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fetch_reward
        {
            get { return _fetch_reward; }
            set { _fetch_reward = value; }
        }

        /// <summary>
        /// attacked is set when another player attacked this one, attack when this one attacked.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Record")]
        public class Record : global::ProtoBuf.IExtensible
        {
            public Record() {}

            /// <summary>
            /// Both strings start non-null, so a record carrying only one of tags 1 and 2 still
            /// reads back with a non-null value in the other.
            /// </summary>
            private string _attack = "";
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attack", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string attack
            {
                get { return _attack; }
                set { _attack = value; }
            }
            private string _attacked = "";
            /// <summary>
            /// The field's key byte is (2 &lt;&lt; 3) | 2 = 18. The length and UTF-8 bytes follow
            /// it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attacked", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string attacked
            {
                get { return _attacked; }
                set { _attacked = value; }
            }
            private bool _is_win;
            /// <summary>
            /// is_win is omitted when false. A record with only attack set and a loss therefore
            /// carries just tag 1.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_win
            {
                get { return _is_win; }
                set { _is_win = value; }
            }
            private int _origin_rank;
            /// <summary>
            /// origin_rank and rank are stored independently. A record with origin_rank 15 and rank
            /// 10 carries both values, and nothing here derives one from the other or checks them
            /// against is_win.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"origin_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int origin_rank
            {
                get { return _origin_rank; }
                set { _origin_rank = value; }
            }
            private int _rank;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleInfo")]
        public class RoleInfo : global::ProtoBuf.IExtensible
        {
            public RoleInfo() {}

            private int _rank;
            /// <summary>
            /// RoleInfo's tags start again at 1 inside its own block, separate from the outer
            /// message's tags.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            private int _win;
            /// <summary>
            /// Here win is an int count, not the bool named win in FinishResponse. The two share
            /// only the name.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int win
            {
                get { return _win; }
                set { _win = value; }
            }
            private int _lose;
            /// <summary>
            /// lose is independent of win. With win 4 and lose 2, the block holds 08 00? No: rank
            /// is omitted at 0, and the block is 10 04 18 02.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
