/*
 * Defines a protobuf-net message with an optional single RankInfo in field 1 and a repeated
 * RankInfo list in field 2. Both use the same nested record of rank, name, level and money. List
 * entries keep the order in which they were written, and nothing here sorts them or checks that
 * rank values are unique or consecutive.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    /// <summary>
    /// self is absent when the player's guild has no rank to show.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindGroupByMoneyResponse")]
    public class FindGroupByMoneyResponse : global::ProtoBuf.IExtensible
    {
        public FindGroupByMoneyResponse() {}

        /// <summary>
        /// A reference-typed member with no initial value: it stays null when field 1 is absent, so
        /// callers must check for null before reading it.
        /// </summary>
        private RankInfo _self;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"self", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RankInfo self
        {
            get { return _self; }
            set { _self = value; }
        }
        /// <summary>
        /// Created once and only appended to by deserialisation; an empty list writes nothing for
        /// field 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankInfo> _ranks = new global::System.Collections.Generic.List<RankInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankInfo> ranks
        {
            get { return _ranks; }
        }

        /// <summary>
        /// Shared element type for self and ranks; each instance has its own extension store.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfo")]
        public class RankInfo : global::ProtoBuf.IExtensible
        {
            public RankInfo() {}

            /// <summary>
            /// rank, level and money default to 0 and are omitted when 0, so a decoded 0 may mean
            /// either an explicit 0 or a missing field.
            /// </summary>
            private int _rank;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            /// <summary>
            /// Initialised to an empty string, so an absent name reads as empty rather than null.
            /// </summary>
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _money;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int money
            {
                get { return _money; }
                set { _money = value; }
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
