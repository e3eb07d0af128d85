using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    /// <summary>
    /// Equipment slot, from 1 (the item's smalltype); callers cast their int to it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PositionType")]
    public enum PositionType
    {
    }

}
