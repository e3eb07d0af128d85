/*
 * A protobuf-net contract with no members besides its extension object, so without extension data
 * it serializes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrysisQuickJoin")]
    public class CrysisQuickJoin : global::ProtoBuf.IExtensible
    {
        public CrysisQuickJoin() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
