/*
 * Defines the protobuf-net enum ID, whose one member ID_EnterResource has the value 102.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::ProtoBuf.ProtoContract(Name=@"ID")]
    public enum ID
    {
        ID_EnterResource = 102
    }

}
