/*
 * Defines a protobuf contract for a fight result: a repeated list of nested HurtInfo entries (tag
 * 1), the defender's name, two 64-bit ids first_id and win_id, and a HomePetInfo list for each
 * side. HurtInfo is declared inside this class, so outside code names it
 * HomeOccupyAttackResponse.HurtInfo, and each entry travels as its own length-delimited
 * sub-message. All scalars are optional and dropped at their defaults, so after a round trip a
 * zero id or empty name looks the same as an absent one.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    /// <summary>
    /// An empty hurts list means no fight took place.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeOccupyAttackResponse")]
    public class HomeOccupyAttackResponse : global::ProtoBuf.IExtensible
    {
        public HomeOccupyAttackResponse() {}

        /// <summary>
        /// Readonly and never null. Deserialization appends one HurtInfo per incoming tag-1 entry
        /// in wire order, so reading into an instance that already holds entries keeps the old ones
        /// in front.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HurtInfo> _hurts = new global::System.Collections.Generic.List<HurtInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"hurts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HurtInfo> hurts
        {
            get { return _hurts; }
        }
        private string _defend_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"defend_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string defend_name
        {
            get { return _defend_name; }
            set { _defend_name = value; }
        }
        /// <summary>
        /// first_id and win_id use the same long type as the role ids in this package. A value of 0
        /// is never written, so it reads back as 0 whether or not it was sent.
        /// </summary>
        private long _first_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"first_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long first_id
        {
            get { return _first_id; }
            set { _first_id = value; }
        }
        private long _win_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"win_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long win_id
        {
            get { return _win_id; }
            set { _win_id = value; }
        }
        /// <summary>
        /// self_pets and defend_pets both reuse HomePetInfo, so each pet carries its pet_id,
        /// qulity, combat and HomePetStatus. Either list may come back empty, and the two are
        /// filled independently.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HomePetInfo> _self_pets = new global::System.Collections.Generic.List<HomePetInfo>();
        [global::ProtoBuf.ProtoMember(5, Name=@"self_pets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HomePetInfo> self_pets
        {
            get { return _self_pets; }
        }
        private readonly global::System.Collections.Generic.List<HomePetInfo> _defend_pets = new global::System.Collections.Generic.List<HomePetInfo>();
        [global::ProtoBuf.ProtoMember(6, Name=@"defend_pets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HomePetInfo> defend_pets
        {
            get { return _defend_pets; }
        }

        /// <summary>
        /// Nested protobuf contract for one entry of hurts, with nine optional int and bool fields.
        /// An entry with every field at 0 or false serializes to an empty sub-message but still
        /// adds one element to the list.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HurtInfo")]
        public class HurtInfo : global::ProtoBuf.IExtensible
        {
            public HurtInfo() {}

            /// <summary>
            /// attack_id and defense_id are 32-bit ints, narrower than the long first_id and win_id
            /// on the outer message.
            /// </summary>
            private int _attack_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attack_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int attack_id
            {
                get { return _attack_id; }
                set { _attack_id = value; }
            }
            private int _attack_blood;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attack_blood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int attack_blood
            {
                get { return _attack_blood; }
                set { _attack_blood = value; }
            }
            private int _defense_id;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"defense_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int defense_id
            {
                get { return _defense_id; }
                set { _defense_id = value; }
            }
            private int _defense_blood;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"defense_blood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int defense_blood
            {
                get { return _defense_blood; }
                set { _defense_blood = value; }
            }
            /// <summary>
            /// hurt, the two blood values and round are plain ints written as varints. A negative
            /// value in any of them still round-trips, but it costs ten bytes on the wire.
            /// </summary>
            private int _hurt;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int hurt
            {
                get { return _hurt; }
                set { _hurt = value; }
            }
            /// <summary>
            /// is_double, is_lose and is_self are only written when true, so a reader sees false
            /// both for an explicit false and for a missing field.
            /// </summary>
            private bool _is_double;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_double", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_double
            {
                get { return _is_double; }
                set { _is_double = value; }
            }
            private bool _is_lose;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_lose", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_lose
            {
                get { return _is_lose; }
                set { _is_lose = value; }
            }
            private int _round;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int round
            {
                get { return _round; }
                set { _round = value; }
            }
            private bool _is_self;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_self", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_self
            {
                get { return _is_self; }
                set { _is_self = value; }
            }
            /// <summary>
            /// Keeps fields with tags this nested type does not declare, so they survive being read
            /// and written back. It stays null unless requested with createIfMissing set.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// This is separate from the nested type's store, so unknown fields of the outer message
        /// and of each HurtInfo are kept apart.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
