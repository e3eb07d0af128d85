/*
 * Defines the largest message in this package: twenty optional scalar fields under tags 1 to 20,
 * then three repeated fields for gild entries, pet ids and id/value resource pairs. Every scalar
 * follows one rule: a value equal to its DefaultValue is skipped when encoding and comes back as
 * that default when absent, so zero is never sent explicitly. The repeated lists are created with
 * the object and filled in place when decoding. The gild entries use equip.GildInfo, so decoding
 * this message also needs that contract.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    /// <summary>
    /// The role's resources, sent after entering the game.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserInfoResponse")]
    public class GetUserInfoResponse : global::ProtoBuf.IExtensible
    {
        public GetUserInfoResponse() {}

        private long _coin;
        /// <summary>
        /// coin is a long, so amounts past the int range round-trip without wrapping. It still uses
        /// a plain varint, so a negative amount would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long coin
        {
            get { return _coin; }
            set { _coin = value; }
        }
        private int _level;
        /// <summary>
        /// Unlike coin, level and exp under tags 2 and 3 are ints, so values above 2,147,483,647
        /// cannot be held here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private long _diamonds_blue;
        /// <summary>
        /// The two diamond balances are separate long fields under tags 4 and 5, and this class
        /// does not derive either one from the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"diamonds_blue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long diamonds_blue
        {
            get { return _diamonds_blue; }
            set { _diamonds_blue = value; }
        }
        private long _diamonds_red;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"diamonds_red", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long diamonds_red
        {
            get { return _diamonds_red; }
            set { _diamonds_red = value; }
        }
        private int _honor;
        /// <summary>
        /// honor, essence, vip_level, combat_power and pet_combat (tags 6 to 10) are all ints with
        /// default 0, so any of them at 0 is absent from the encoded message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int honor
        {
            get { return _honor; }
            set { _honor = value; }
        }
        private int _essence;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"essence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int essence
        {
            get { return _essence; }
            set { _essence = value; }
        }
        private int _vip_level;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vip_level
        {
            get { return _vip_level; }
            set { _vip_level = value; }
        }
        private int _combat_power;
        /// <summary>
        /// combat_power and pet_combat are stored independently; the class does not recompute
        /// either one from other fields or from the BattleScoreResponse total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"combat_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int combat_power
        {
            get { return _combat_power; }
            set { _combat_power = value; }
        }
        private int _pet_combat;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"pet_combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pet_combat
        {
            get { return _pet_combat; }
            set { _pet_combat = value; }
        }
        private int _denounce;
        /// <summary>
        /// denounce is a plain int under tag 11 with default 0, and this class does not check its
        /// range or meaning.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"denounce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int denounce
        {
            get { return _denounce; }
            set { _denounce = value; }
        }
        private long _pet_soul;
        /// <summary>
        /// Tags 12 to 14 mix widths: pet_soul and cross_experience are longs, while words_soul
        /// between them is an int. Of the three, only words_soul is limited to the int range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"pet_soul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long pet_soul
        {
            get { return _pet_soul; }
            set { _pet_soul = value; }
        }
        private int _words_soul;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"words_soul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int words_soul
        {
            get { return _words_soul; }
            set { _words_soul = value; }
        }
        private long _cross_experience;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"cross_experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long cross_experience
        {
            get { return _cross_experience; }
            set { _cross_experience = value; }
        }
        private int _potion_number;
        /// <summary>
        /// potion_number and potion_escape_time are ints, and this class gives no unit for
        /// potion_escape_time.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"potion_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int potion_number
        {
            get { return _potion_number; }
            set { _potion_number = value; }
        }
        private int _potion_escape_time;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"potion_escape_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int potion_escape_time
        {
            get { return _potion_escape_time; }
            set { _potion_escape_time = value; }
        }
        private bool _potion_auto_diamond;
        /// <summary>
        /// This is the only bool scalar. false equals its default and is never written, so only a
        /// true value appears on the wire, as a varint of 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"potion_auto_diamond", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool potion_auto_diamond
        {
            get { return _potion_auto_diamond; }
            set { _potion_auto_diamond = value; }
        }
        private long _spar;
        /// <summary>
        /// spar and group_id are longs under tags 18 and 19. A group_id of 0 is omitted like any
        /// other default and decodes as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"spar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long spar
        {
            get { return _spar; }
            set { _spar = value; }
        }
        private long _group_id;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long group_id
        {
            get { return _group_id; }
            set { _group_id = value; }
        }
        private int _wing_id;
        /// <summary>
        /// wing_id is the last scalar field. Tags 1 to 23 are all in use, so a new field needs tag
        /// 24 or above to avoid clashing with the lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"wing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int wing_id
        {
            get { return _wing_id; }
            set { _wing_id = value; }
        }
        /// <summary>
        /// Entries are equip.GildInfo messages encoded length-delimited under tag 21. The list has
        /// no setter, so decoding into an existing instance adds to whatever it already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<equip.GildInfo> _gild_list = new global::System.Collections.Generic.List<equip.GildInfo>();
        [global::ProtoBuf.ProtoMember(21, Name=@"gild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<equip.GildInfo> gild_list
        {
            get { return _gild_list; }
        }
        private readonly global::System.Collections.Generic.List<int> _pets = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// pets is a repeated int without IsPacked, so each id is written as its own tag-22 varint
        /// rather than as one packed block. Order and duplicates are preserved.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, Name=@"pets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> pets
        {
            get { return _pets; }
        }
        private readonly global::System.Collections.Generic.List<Resource> _resource = new global::System.Collections.Generic.List<Resource>();
        /// <summary>
        /// resource holds id/value pairs, and neither this list nor the class stops two entries
        /// from having the same id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Resource> resource
        {
            get { return _resource; }
        }

        /// <summary>
        /// Resource pairs an int id with a long value, which lets the value go past the int range.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Resource")]
        public class Resource : global::ProtoBuf.IExtensible
        {
            public Resource() {}

            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }
            private long _value;
            /// <summary>
            /// value defaults to 0 and is left out when 0. A resource reported as zero still
            /// appears in the list, but only its id is on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long value
            {
                get { return _value; }
                set { _value = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Holds fields read from the wire that this class does not declare, so they are written
        /// back out when the same instance is encoded again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
