/*
 * Protobuf enum of four named integer values; the numbers are not contiguous, and none is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::ProtoBuf.ProtoContract(Name=@"ActivityMsg")]
    public enum ActivityMsg
    {
        SHOW = 26,
        BANNER_CLICK = 28,
        BUTTON_CLICK = 30,
        RANKING_ROLE_LEVEL = 47
    }

}
