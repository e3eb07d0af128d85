using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: crossgate

namespace crossgate
{
    /// <summary>
    /// The player's state in the gate challenge, handed whole to the challenge screen.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrossInfo")]
    public class CrossInfo : global::ProtoBuf.IExtensible
    {
        public CrossInfo() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
