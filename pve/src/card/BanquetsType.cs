/*
 * Lists the values BanquetsInfo.type can take; each travels on the wire as the integer shown
 * beside it.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: card

namespace card
{
    [global::ProtoBuf.ProtoContract(Name=@"BanquetsType")]
    public enum BanquetsType
    {
        COIN = 1,
        DIAMOND = 2,
        MIRACLE = 3,
        TAO = 4,
        SUPERTAO = 5
    }

}
