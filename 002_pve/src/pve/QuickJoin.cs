using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    /// <summary>
    /// Joins any open dungeon room.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuickJoin")]
    public class QuickJoin : global::ProtoBuf.IExtensible
    {
        public QuickJoin() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
