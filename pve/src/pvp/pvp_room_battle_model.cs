/*
 * Defines the protobuf enum of battle kinds; NORMAL_PVP, with value 1, is its only member.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    [global::ProtoBuf.ProtoContract(Name=@"pvp_room_battle_model")]
    public enum pvp_room_battle_model
    {
        NORMAL_PVP = 1
    }

}
