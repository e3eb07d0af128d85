using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    /// <summary>
    /// Sub-ids of the tower messages in package 4; they stay clear of the literal sub-ids sent there.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PveMsg")]
    public enum PveMsg
    {
        GET_SAMSARA = 90,
        SAMSARA_RESET = 92,
        AUTO_FIGHT = 94,
        SAMSARA_FIGHT = 96,
        LEAVE_ROOM = 98,
        NEXT_WAVE = 100
    }

}
