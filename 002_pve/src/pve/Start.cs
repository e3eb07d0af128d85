using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    /// <summary>
    /// The room master starts the dungeon.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Start")]
    public class Start : global::ProtoBuf.IExtensible
    {
        public Start() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
