using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: raid

namespace raid
{
    /// <summary>
    /// The player leaves the town for a scene of its own (a tower, a dungeon).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeaveCity")]
    public class LeaveCity : global::ProtoBuf.IExtensible
    {
        public LeaveCity() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
