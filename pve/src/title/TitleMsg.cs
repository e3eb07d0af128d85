using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: title

namespace title
{
    /// <summary>
    /// Sub-ids of the title package.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TitleMsg")]
    public enum TitleMsg
    {
        LIST = 0,
        ENABLE = 2,
        DISABLE = 4
    }

}
