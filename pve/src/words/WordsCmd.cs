using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    /// <summary>
    /// Sub-ids of the words package.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"WordsCmd")]
    public enum WordsCmd
    {
        kFindWordsCMD = 0,
        kGrowthSoulCMD = 2,
        kAddSoulPropertyCMD = 4,
        kFindDiligenceCMD = 6,
        kDiligenceCMD = 8,
        kActiveWordsCMD = 10,
        kReceiveStarsCMD = 12
    }

}
