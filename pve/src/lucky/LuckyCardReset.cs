/*
 * Empty protobuf-net message with no declared fields. It serializes to zero bytes, and any unknown
 * fields read from the wire are kept in its extension slot.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: lucky

namespace lucky
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckyCardReset")]
    public class LuckyCardReset : global::ProtoBuf.IExtensible
    {
        public LuckyCardReset() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
