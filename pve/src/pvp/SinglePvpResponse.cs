/*
 * Defines a protobuf-net message of four optional scalar fields and a repeated list of nested
 * RankRole entries, each holding a name and a level. Scalars at their defaults (0 or false) are
 * left off the wire, and ranks is written as one field-5 entry per element in list order. Callers
 * fill ranks through Add on the getter, since the property has no setter.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// The player's league points, place on the ranking (0: not on it), fights left today, whether the
    /// day's award can still be taken, and the ranking's best players in order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SinglePvpResponse")]
    public class SinglePvpResponse : global::ProtoBuf.IExtensible
    {
        public SinglePvpResponse() {}

        private int _score;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// Because 0 equals the DefaultValue, the off-ranking case travels as a missing field 2
        /// rather than an explicit zero.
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
        /// times decodes as 0 when field 3 is absent, so a message that omits it reads the same as
        /// one with no fights left.
        /// </summary>
        private int _times;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        /// <summary>
        /// Omitted when false, so a receiver that gets no field 4 treats award as false.
        /// </summary>
        private bool _award;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool award
        {
            get { return _award; }
            set { _award = value; }
        }
        /// <summary>
        /// The list is created once and is readonly. protobuf-net appends decoded RankRole items to
        /// it, so decoding into a used instance adds to the entries already there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankRole> _ranks = new global::System.Collections.Generic.List<RankRole>();
        [global::ProtoBuf.ProtoMember(5, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankRole> ranks
        {
            get { return _ranks; }
        }

        /// <summary>
        /// Nested message for one ranking entry; its field numbers 1 and 2 are independent of the
        /// outer message's numbers.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankRole")]
        public class RankRole : global::ProtoBuf.IExtensible
        {
            public RankRole() {}

            private string _name = "";
            /// <summary>
            /// An empty name is not encoded and decodes back as the empty string.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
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
