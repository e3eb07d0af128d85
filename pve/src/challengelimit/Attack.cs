/*
 * Holds no declared fields. A new instance writes nothing, and only unknown fields picked up on an
 * earlier read would be written back.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: challengelimit

namespace challengelimit
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Attack")]
    public class Attack : global::ProtoBuf.IExtensible
    {
        public Attack() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
