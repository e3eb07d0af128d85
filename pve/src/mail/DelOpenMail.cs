/*
 * Empty protobuf-net message with no declared fields, so it serializes to zero bytes; any unknown
 * fields read in are held in its extension slot.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: mail

namespace mail
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DelOpenMail")]
    public class DelOpenMail : global::ProtoBuf.IExtensible
    {
        public DelOpenMail() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
