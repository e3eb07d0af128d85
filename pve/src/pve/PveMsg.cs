using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    /// <summary>
    /// Sub-ids of the tower messages (requests and server pushes) and of the revive request in
    /// package 4; they stay clear of the literal sub-ids sent there.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PveMsg")]
    public enum PveMsg
    {
        GET_SAMSARA = 90,
        SAMSARA_RESET = 92,
        AUTO_FIGHT = 94,
        SAMSARA_FIGHT = 96,
        LEAVE_ROOM = 98,
        NEXT_WAVE = 100,
        PLAYER_REVIVE = 104,
        SAMSARA_MONSTER_REFRESH = 106,
        SAMSARA_CLEAR_REWARD = 107,
        SAMSARA_FINISH = 108
    }

}
