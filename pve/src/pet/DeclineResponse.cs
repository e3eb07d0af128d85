/*
 * Message with no fields of its own, so it encodes to zero bytes; any unknown fields read from the
 * wire are still held in extensionObject and written back out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeclineResponse")]
    public class DeclineResponse : global::ProtoBuf.IExtensible
    {
        public DeclineResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
