/*
 * An empty reply message with no declared fields; a fresh instance writes zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpratePositionResponse")]
    public class OpratePositionResponse : global::ProtoBuf.IExtensible
    {
        public OpratePositionResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
