/*
 * Protobuf-net enum with three numbered values, 1 to 3, and no zero member.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: lucky

namespace lucky
{
    [global::ProtoBuf.ProtoContract(Name=@"LuckyCardMsg")]
    public enum LuckyCardMsg
    {
        LUCKY_CARD_ENTER = 1,
        LUCKY_CARD_CLICK = 2,
        LUCKY_CARD_RESET = 3
    }

}
