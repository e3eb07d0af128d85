using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: ranking

namespace ranking
{
    /// <summary>
    /// Boards (1 to 6) and the boards shown with models in the rank scene (7 to 11).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RankingType")]
    public enum RankingType
    {
        LEVEL = 1,
        COMBAT = 2,
        RIDE = 3,
        WANTED = 4,
        SINGLEMATCH = 5,
        TEAMMATCH = 6,
        rank_level = 7,
        rank_monster = 8,
        rank_equipment = 9,
        rank_pve = 10,
        rank_introduction = 11
    }

}
