using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pkg

namespace pkg
{
    /// <summary>
    /// How long a costume is bought or extended for; callers cast their int to it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ExtendTimeType")]
    public enum ExtendTimeType
    {
        WEEK = 1,
        MONTH = 2
    }

}
