/*
 * Protobuf-net message with no fields of its own; it encodes to zero bytes unless the extension
 * object has kept unknown tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AcceptApplyResponse")]
    public class AcceptApplyResponse : global::ProtoBuf.IExtensible
    {
        public AcceptApplyResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
