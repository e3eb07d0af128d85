/*
 * Enum of the two kinds a CatPurchase can name, GOLD and PET.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::ProtoBuf.ProtoContract(Name=@"CatType")]
    public enum CatType
    {
        GOLD = 1,
        PET = 2
    }

}
