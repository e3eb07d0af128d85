/*
 * Declares a protobuf enum whose only member, PEVMATCH_READY, has the value 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::ProtoBuf.ProtoContract(Name=@"PveMatchStatus")]
    public enum PveMatchStatus
    {
        PEVMATCH_READY = 1
    }

}
