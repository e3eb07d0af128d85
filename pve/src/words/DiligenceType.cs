using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    /// <summary>
    /// Area a training belongs to; callers cast their int to it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DiligenceType")]
    public enum DiligenceType
    {
    }

}
