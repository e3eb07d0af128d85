using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: ranking

namespace ranking
{
    /// <summary>
    /// Sub-ids of the ranking package.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RankingMsg")]
    public enum RankingMsg
    {
        FIND_RANKING_BY_TYPE = 0,
        FIND_RANKING_ORANGE = 2,
        RANKING_MODEL = 4
    }

}
