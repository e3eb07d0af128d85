/*
 * Names group right values; chairman is the only one, with value 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::ProtoBuf.ProtoContract(Name=@"GroupRight")]
    public enum GroupRight
    {
        chairman = 1
    }

}
