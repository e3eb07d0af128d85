/*
 * Declares the CultureType protobuf enum, which Culture.type uses; it has no members.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::ProtoBuf.ProtoContract(Name=@"CultureType")]
    public enum CultureType
    {
    }

}
