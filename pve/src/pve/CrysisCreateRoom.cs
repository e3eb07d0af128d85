/*
 * A protobuf-net contract with no fields of its own, so with no extension data it encodes to an
 * empty payload and only its type carries meaning.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrysisCreateRoom")]
    public class CrysisCreateRoom : global::ProtoBuf.IExtensible
    {
        public CrysisCreateRoom() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
