/*
 * Enum whose one member, ID_DialogueNPC, has value 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: dialogue

namespace dialogue
{
    [global::ProtoBuf.ProtoContract(Name=@"ID")]
    public enum ID
    {
        ID_DialogueNPC = 1
    }

}
