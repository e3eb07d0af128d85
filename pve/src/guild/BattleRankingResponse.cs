/*
 * Carries a ranking table as one repeated field of nested RankInfo entries, each holding a rank
 * number, a name and a score. The list is created once and exposed without a setter, so
 * protobuf-net fills it by adding entries in the order they arrive on the wire. The receiver
 * therefore gets them in the order they were sent, since nothing here sorts them. An empty table
 * writes nothing and reads back as an empty list, never null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: guild

namespace guild
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleRankingResponse")]
    public class BattleRankingResponse : global::ProtoBuf.IExtensible
    {
        public BattleRankingResponse() {}

        /// <summary>
        /// Readonly and never null. Reading a message appends to this same list, so deserializing
        /// into an instance that already holds entries adds to them rather than replacing them.
        /// Each entry is written as its own length-prefixed tag 1 item.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankInfo> _ranks = new global::System.Collections.Generic.List<RankInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankInfo> ranks
        {
            get { return _ranks; }
        }

        /// <summary>
        /// One row of the table. Its tags 1 to 3 are counted within RankInfo itself, apart from the
        /// outer message's tag 1.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfo")]
        public class RankInfo : global::ProtoBuf.IExtensible
        {
            public RankInfo() {}

            /// <summary>
            /// rank is carried as data rather than taken from the entry's list position; an entry
            /// with rank 0 omits the field.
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
            /// Starts empty to match DefaultValue(""), so an unnamed row sends no tag 2.
            /// </summary>
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            /// <summary>
            /// A varint omitted at 0; nothing here checks that scores fall as rank rises.
            /// </summary>
            private int _score;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int score
            {
                get { return _score; }
                set { _score = value; }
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
