/*
 * Enum with no members, so it gets a value only by casting.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::ProtoBuf.ProtoContract(Name=@"IntegralType")]
    public enum IntegralType
    {
    }

}
