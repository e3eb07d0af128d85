/*
 * Declares no fields and encodes to nothing, so only its type sets it apart. The extension object
 * still captures any fields a sender includes and is created only when first needed.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SamsaraNextWave")]
    public class SamsaraNextWave : global::ProtoBuf.IExtensible
    {
        public SamsaraNextWave() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
