using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: trump

namespace trump
{
    /// <summary>
    /// Which daily reward: callers cast their int to it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RewardType")]
    public enum RewardType
    {
    }

}
