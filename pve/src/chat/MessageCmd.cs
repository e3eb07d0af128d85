using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: chat

namespace chat
{
    /// <summary>
    /// Sub-id of the chat message request.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MessageCmd")]
    public enum MessageCmd
    {
        kSendMessageCMD = 0
    }

}
