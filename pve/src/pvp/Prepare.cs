using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// Toggles the player's ready mark in the arena room.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Prepare")]
    public class Prepare : global::ProtoBuf.IExtensible
    {
        public Prepare() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
