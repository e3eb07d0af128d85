/*
 * Reports a world boss result as a protobuf-net message: a repeated RewardInfo list plus damage,
 * percent and ranking numbers. Each RewardInfo pairs an int type with a lib.Item. Callers fill the
 * readonly rewards list in place, set the scalars and pass the object to the serializer. Only
 * non-default scalars and non-null items reach the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossClearing")]
    public class WorldBossClearing : global::ProtoBuf.IExtensible
    {
        public WorldBossClearing() {}

        /// <summary>
        /// Created with the message and never reassigned. Decoding appends each RewardInfo in wire
        /// order, and a message with no rewards gives an empty list, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RewardInfo> _rewards = new global::System.Collections.Generic.List<RewardInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RewardInfo> rewards
        {
            get { return _rewards; }
        }
        private long _damage;
        /// <summary>
        /// A long, so damage totals above int range fit. Negative values still encode as ten-byte
        /// varints under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long damage
        {
            get { return _damage; }
            set { _damage = value; }
        }
        private int _percent;
        /// <summary>
        /// Carried as a plain int with no scaling applied in this class. Zero is the default and is
        /// omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int percent
        {
            get { return _percent; }
            set { _percent = value; }
        }
        private int _ranking;
        /// <summary>
        /// Zero is skipped when writing, so a reader cannot tell a zero ranking from one that was
        /// never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ranking
        {
            get { return _ranking; }
            set { _ranking = value; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardInfo")]
        public class RewardInfo : global::ProtoBuf.IExtensible
        {
            public RewardInfo() {}

            private int _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private lib.Item _item;
            /// <summary>
            /// Embedded lib.Item message. A null item is not written and remains null after
            /// decoding.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public lib.Item item
            {
                get { return _item; }
                set { _item = value; }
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
