/*
 * Defines a protobuf-net reply with four integer counters at tags 1 to 4, two nested TrumpInfo
 * messages at tags 5 and 6, and diamond_times at tag 7. TrumpInfo is nested here and holds a
 * TrumpType, a rank and a level. The integers are omitted when 0 and the TrumpInfo fields when
 * null, so a reader must handle trump_role or trump_pet being null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: trump

namespace trump
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShowResponse")]
    public class ShowResponse : global::ProtoBuf.IExtensible
    {
        public ShowResponse() {}

        /// <summary>
        /// All four counters are signed varints with a default of 0. For example, single_level 3
        /// encodes as key byte 0x08 followed by 0x03, while a value of 0 writes nothing.
        /// </summary>
        private int _single_level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"single_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int single_level
        {
            get { return _single_level; }
            set { _single_level = value; }
        }
        private int _single_reward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"single_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int single_reward
        {
            get { return _single_reward; }
            set { _single_reward = value; }
        }
        private int _team_level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"team_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int team_level
        {
            get { return _team_level; }
            set { _team_level = value; }
        }
        private int _team_reward;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"team_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int team_reward
        {
            get { return _team_reward; }
            set { _team_reward = value; }
        }
        /// <summary>
        /// trump_role and trump_pet share the TrumpInfo type and differ only by tag, 5 and 6. Each
        /// is written length-prefixed, and an absent tag leaves the property null rather than
        /// holding an empty TrumpInfo.
        /// </summary>
        private TrumpInfo _trump_role;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"trump_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TrumpInfo trump_role
        {
            get { return _trump_role; }
            set { _trump_role = value; }
        }
        private TrumpInfo _trump_pet;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"trump_pet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TrumpInfo trump_pet
        {
            get { return _trump_pet; }
            set { _trump_pet = value; }
        }
        /// <summary>
        /// Like the counters, this is omitted when 0, so a reader sees 0 both for a sent 0 and for
        /// a missing field.
        /// </summary>
        private int _diamond_times;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"diamond_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond_times
        {
            get { return _diamond_times; }
            set { _diamond_times = value; }
        }

        /// <summary>
        /// Nested message type used by trump_role and trump_pet. Its extension object is separate
        /// from the outer one, so unknown fields inside a nested TrumpInfo stay with that instance.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TrumpInfo")]
        public class TrumpInfo : global::ProtoBuf.IExtensible
        {
            public TrumpInfo() {}

            /// <summary>
            /// The TrumpType enum is written as a varint and has no DefaultValue attribute, unlike
            /// rank and level below.
            /// </summary>
            private TrumpType _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public TrumpType type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _rank;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
