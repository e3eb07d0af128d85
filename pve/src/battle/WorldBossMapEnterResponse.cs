/*
 * Another field-free protobuf-net message whose type is its entire content. GetExtensionObject
 * creates the store for unknown fields only when it is called with createIfMissing set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossMapEnterResponse")]
    public class WorldBossMapEnterResponse : global::ProtoBuf.IExtensible
    {
        public WorldBossMapEnterResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
