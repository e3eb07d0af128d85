using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    /// <summary>
    /// Star chart kind; callers pass their own values.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"WordsType")]
    public enum WordsType
    {
    }

}
