/*
 * Carries no fields, so it serializes to an empty payload. The extension object only holds unknown
 * fields met while decoding, and it is created on first need.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossExitResponse")]
    public class WorldBossExitResponse : global::ProtoBuf.IExtensible
    {
        public WorldBossExitResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
