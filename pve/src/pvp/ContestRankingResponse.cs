/*
 * A protobuf-net message with a repeated list of nested RankInfo rows on field 1 and a single
 * RankInfo, self, on field 2. Each row holds ranking, nickname, score, win and all. Reading
 * appends rows to the readonly list in wire order, while self is a plain reference that stays null
 * when field 2 is absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContestRankingResponse")]
    public class ContestRankingResponse : global::ProtoBuf.IExtensible
    {
        public ContestRankingResponse() {}

        /// <summary>
        /// This list has no setter, so reading appends to it, and an empty list writes nothing.
        /// Each row travels as tag 0x0A, a length, then its bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankInfo> _rankings = new global::System.Collections.Generic.List<RankInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"rankings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankInfo> rankings
        {
            get { return _rankings; }
        }
        /// <summary>
        /// This field has no initializer and no DefaultValue. It starts null and is not written
        /// while null, so callers must check for null before use; once set, it goes out as tag 0x12
        /// followed by the RankInfo bytes.
        /// </summary>
        private RankInfo _self;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"self", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RankInfo self
        {
            get { return _self; }
            set { _self = value; }
        }

        /// <summary>
        /// This type is distinct from ChaosSyncList.RankInfo despite the same contract name: here
        /// ranking is field 1, there it is field 2.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfo")]
        public class RankInfo : global::ProtoBuf.IExtensible
        {
            public RankInfo() {}

            private int _ranking;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ranking
            {
                get { return _ranking; }
                set { _ranking = value; }
            }
            private string _nickname = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }
            private int _score;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int score
            {
                get { return _score; }
                set { _score = value; }
            }
            /// <summary>
            /// The win and all counts are independent ints, and nothing here keeps win at or below
            /// all. A ratio computed from them has to handle all being 0, as in a row with 0 wins
            /// of 0.
            /// </summary>
            private int _win;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int win
            {
                get { return _win; }
                set { _win = value; }
            }
            private int _all;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"all", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int all
            {
                get { return _all; }
                set { _all = value; }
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
