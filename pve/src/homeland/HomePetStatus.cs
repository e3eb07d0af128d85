/*
 * Defines the three protobuf enum states a pet can have. HPS_Free is 0, so it is what any unset
 * HomePetStatus holds.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::ProtoBuf.ProtoContract(Name=@"HomePetStatus")]
    public enum HomePetStatus
    {
        HPS_Free = 0,
        HPS_Occupation = 1,
        HPS_Home = 2
    }

}
