using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: chat

namespace chat
{
    /// <summary>
    /// Sub-id of the emote request; differs from MessageCmd's.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ChatCmd")]
    public enum ChatCmd
    {
        kPveMatchSendEmotionCMD = 2
    }

}
