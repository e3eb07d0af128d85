/*
 * Returns three repeated lists (infos and hurts of RankInfo, pets of PetInfo), three int scalars
 * (boss, attack_number and time) and one optional nested RankInfo in self. infos and hurts share
 * the RankInfo type but are separate fields 1 and 2, so a reader picks the list by field, not by
 * content. Lists are readonly, never null and filled by appending. Scalars are skipped when zero,
 * and self is skipped when null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: challengelimit

namespace challengelimit
{
    /// <summary>
    /// attack_number counts the attacks used; self is absent while the player has no entry.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterLimitResponse")]
    public class EnterLimitResponse : global::ProtoBuf.IExtensible
    {
        public EnterLimitResponse() {}

        /// <summary>
        /// Each RankInfo arrives as a length-delimited record under tag 0A and is appended. No
        /// sorting is done here, so entries stay in input order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankInfo> _infos = new global::System.Collections.Generic.List<RankInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankInfo> infos
        {
            get { return _infos; }
        }
        /// <summary>
        /// Has the same element type as infos but uses field 2 (tag 12); records under tag 0A never
        /// land here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankInfo> _hurts = new global::System.Collections.Generic.List<RankInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"hurts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankInfo> hurts
        {
            get { return _hurts; }
        }
        /// <summary>
        /// PetInfo records arrive under tag 1A (field 3) and are appended in order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PetInfo> _pets = new global::System.Collections.Generic.List<PetInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"pets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PetInfo> pets
        {
            get { return _pets; }
        }
        /// <summary>
        /// A boss of 0 is omitted and reads back as 0.
        /// </summary>
        private int _boss;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"boss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int boss
        {
            get { return _boss; }
            set { _boss = value; }
        }
        /// <summary>
        /// An attack_number of 3 encodes as 28 03 (field 5, varint).
        /// </summary>
        private int _attack_number;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"attack_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int attack_number
        {
            get { return _attack_number; }
            set { _attack_number = value; }
        }
        /// <summary>
        /// A plain int varint under field 6 (tag 30); its unit is not fixed by this message, and
        /// zero is omitted.
        /// </summary>
        private int _time;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// Has no DefaultValue and starts null. A null reference is not written, and when field 7
        /// appears more than once the occurrences merge into one RankInfo, as protobuf does for
        /// nested messages.
        /// </summary>
        private RankInfo _self;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"self", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RankInfo self
        {
            get { return _self; }
            set { _self = value; }
        }

        /// <summary>
        /// Carries a long role_id, an int rank, a string role_name and a long hurt; only role_name
        /// starts non-null, as an empty string.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfo")]
        public class RankInfo : global::ProtoBuf.IExtensible
        {
            public RankInfo() {}

            private long _role_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }
            /// <summary>
            /// A rank of 0 is the default and is not written, so a reader sees 0 for any entry sent
            /// without a rank.
            /// </summary>
            private int _rank;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            /// <summary>
            /// An empty role_name is omitted on write; after a read without field 3 it keeps the
            /// empty string set here rather than null.
            /// </summary>
            private string _role_name = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string role_name
            {
                get { return _role_name; }
                set { _role_name = value; }
            }
            /// <summary>
            /// A long, unlike the int hurt_number in EnterLimit, so a value such as 3,000,000,000
            /// fits here but not there.
            /// </summary>
            private long _hurt;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long hurt
            {
                get { return _hurt; }
                set { _hurt = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// quality 0 means: take the quality of need_pet's first evolution row.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PetInfo")]
        public class PetInfo : global::ProtoBuf.IExtensible
        {
            public PetInfo() {}

            private int _pet_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int pet_id
            {
                get { return _pet_id; }
                set { _pet_id = value; }
            }
            private int _quality;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get { return _quality; }
                set { _quality = value; }
            }
            /// <summary>
            /// need_pet and need_type are independent ints under fields 3 and 4 (tags 18 and 20);
            /// each is omitted when zero.
            /// </summary>
            private int _need_pet;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"need_pet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int need_pet
            {
                get { return _need_pet; }
                set { _need_pet = value; }
            }
            private int _need_type;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"need_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int need_type
            {
                get { return _need_type; }
                set { _need_type = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Holds field numbers this class does not declare, so an unknown field survives a read and
        /// write. It stays null until one is seen.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
