/*
 * Bundles the rows of a boss ranking, the reader's own row, a list of lib.Item entries and a list
 * of KillInfo records, each of which nests its own AwardInfo list. The nested classes are separate
 * protobuf messages declared inside BossEndRanking, with the wire names KillInfo and AwardInfo set
 * on their ProtoContract attributes. Every top-level field is optional or repeated, so readers
 * must handle an absent self and empty lists.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossEndRanking")]
    public class BossEndRanking : global::ProtoBuf.IExtensible
    {
        public BossEndRanking() {}

        /// <summary>
        /// Repeated field 1: decoded rows are appended in wire order, and nothing here sorts them
        /// by rank, so the order is whatever the sender wrote.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BossRankInfo> _ranks = new global::System.Collections.Generic.List<BossRankInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BossRankInfo> ranks
        {
            get { return _ranks; }
        }
        /// <summary>
        /// This is a nested message with no default, so it stays null when field 2 is missing;
        /// readers check it before reading its rank or hurt.
        /// </summary>
        private BossRankInfo _self;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"self", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BossRankInfo self
        {
            get { return _self; }
            set { _self = value; }
        }
        /// <summary>
        /// Holds lib.Item entries in field 3. This is not the same element type as the AwardInfo
        /// list that KillInfo also calls items.
        /// </summary>
        private readonly global::System.Collections.Generic.List<lib.Item> _items = new global::System.Collections.Generic.List<lib.Item>();
        [global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.Item> items
        {
            get { return _items; }
        }
        /// <summary>
        /// Field 4: each entry is a whole KillInfo message, written length-prefixed one after
        /// another; the getter-only list is filled in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<KillInfo> _kills = new global::System.Collections.Generic.List<KillInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"kills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KillInfo> kills
        {
            get { return _kills; }
        }

        /// <summary>
        /// One kill record, made of career, nick_name and the AwardInfo entries that go with it.
        /// Its field numbers 1 to 3 do not clash with BossEndRanking's, because each message
        /// numbers its fields separately.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KillInfo")]
        public class KillInfo : global::ProtoBuf.IExtensible
        {
            public KillInfo() {}

            /// <summary>
            /// An int kept as a plain varint; 0 equals the DefaultValue and is not written.
            /// </summary>
            private int _career;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int career
            {
                get { return _career; }
                set { _career = value; }
            }
            /// <summary>
            /// The initializer matches DefaultValue, so an unset nick_name is omitted and decodes
            /// to the same value.
            /// </summary>
            private string _nick_name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nick_name
            {
                get { return _nick_name; }
                set { _nick_name = value; }
            }
            /// <summary>
            /// Repeated AwardInfo in field 3. It is getter-only like the outer lists, so
            /// protobuf-net appends into the existing list and it is never null.
            /// </summary>
            private readonly global::System.Collections.Generic.List<AwardInfo> _items = new global::System.Collections.Generic.List<AwardInfo>();
            [global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<AwardInfo> items
            {
                get { return _items; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// type is one of the game's award kinds (exp, coin, goods, ...).
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardInfo")]
        public class AwardInfo : global::ProtoBuf.IExtensible
        {
            public AwardInfo() {}

            /// <summary>
            /// type, item_id and num each default to 0 and are skipped on the wire at 0. An
            /// AwardInfo with all three at 0 therefore encodes to an empty message, yet it still
            /// counts as one entry in its list.
            /// </summary>
            private int _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _item_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int item_id
            {
                get { return _item_id; }
                set { _item_id = value; }
            }
            /// <summary>
            /// num is an int sent as a varint without zigzag, so a negative count would take ten
            /// bytes.
            /// </summary>
            private int _num;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int num
            {
                get { return _num; }
                set { _num = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// The outer message has its own extension store, separate from the stores of its nested
        /// KillInfo and AwardInfo entries.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
