using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: trump

namespace trump
{
    /// <summary>
    /// Whose artifact: callers cast their int to it (1 is the role's).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TrumpType")]
    public enum TrumpType
    {
    }

}
