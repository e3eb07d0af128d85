/*
 * An empty request message with no fields; BattleRankingResponse is the message that holds the
 * rank list.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: guild

namespace guild
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleRanking")]
    public class BattleRanking : global::ProtoBuf.IExtensible
    {
        public BattleRanking() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
