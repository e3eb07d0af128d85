/*
 * Protobuf enum sent as its integer value; members run 1 through 6 and none equals 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::ProtoBuf.ProtoContract(Name=@"ActivityButton")]
    public enum ActivityButton
    {
        GO = 1,
        RECEIVE = 2,
        ALREADY = 3,
        HALF = 4,
        NOT = 5,
        VIEW = 6
    }

}
