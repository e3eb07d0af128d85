/*
 * Defines one reward entry pairing a history ranking with a diamond amount, as a protobuf-net
 * message with two optional varint fields. Unknown fields are kept in an extension object. An
 * entry whose fields are both 0 encodes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: wanted

namespace wanted
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HistoryRankingReward")]
    public class HistoryRankingReward : global::ProtoBuf.IExtensible
    {
        public HistoryRankingReward() {}

        private int _history_ranking;
        /// <summary>
        /// Tag 1. With history_ranking 3 and diamond 50, the bytes are 08 03 10 32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"history_ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int history_ranking
        {
            get { return _history_ranking; }
            set { _history_ranking = value; }
        }
        private int _diamond;
        /// <summary>
        /// Tag 2. Its key byte is (2 &lt;&lt; 3) | 0 = 16, written as 0x10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
