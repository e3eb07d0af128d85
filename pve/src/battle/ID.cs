using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    /// <summary>
    /// Sub-ids of the team room requests; ID_WorldBossResourceBuy is the same request the boss
    /// screen sends as 37, and the others stay clear of the literal sub-ids sent in package 32.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ID")]
    public enum ID
    {
        ID_RoomList = 21,
        ID_CreateRoom = 23,
        ID_JoinRoom = 25,
        ID_InviteRole = 27,
        ID_KickRole = 29,
        ID_ExistRoom = 31,
        ID_BattleRoomPrepare = 33,
        ID_MatchRoom = 35,
        ID_WorldBossResourceBuy = 37,
        ID_BattleRoomStart = 39,
        ID_MoveRoomMaster = 41
    }

}
