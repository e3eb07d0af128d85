using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// The local player fell off the map of a fight.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FallingOffCliff")]
    public class FallingOffCliff : global::ProtoBuf.IExtensible
    {
        public FallingOffCliff() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
