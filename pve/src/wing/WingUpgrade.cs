/*
 * Defines the wing-upgrade request as a protobuf-net message with no fields. It encodes to zero
 * bytes unless extension data was kept from a read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: wing

namespace wing
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WingUpgrade")]
    public class WingUpgrade : global::ProtoBuf.IExtensible
    {
        public WingUpgrade() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
