/*
 * Protobuf enum declared with no members, so no value has a name.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::ProtoBuf.ProtoContract(Name=@"BuildType")]
    public enum BuildType
    {
    }

}
