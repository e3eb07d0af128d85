using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: shared

namespace shared
{
    /// <summary>
    /// Where a synced resource or item change came from; 0 is no particular source.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SyncSource")]
    public enum SyncSource
    {
        TASK_SUBMIT = 1,
        ROLE_LEVELUP = 2,
        GIFT_GOLDDRAW = 3,
        PAYMENT_DIAMOND = 4,
        GIFT_PRIVILEGECARD_1 = 5,
        GIFT_PRIVILEGECARD_2 = 6,
        GIFT_PRIVILEGECARD_3 = 7
    }

}
