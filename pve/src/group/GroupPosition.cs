/*
 * Declares the position type carried in OpratePosition.position; it names no members.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::ProtoBuf.ProtoContract(Name=@"GroupPosition")]
    public enum GroupPosition
    {
    }

}
