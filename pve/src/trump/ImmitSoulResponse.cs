/*
 * Defines a protobuf-net reply with no fields, so it carries no result data. Unknown fields read
 * into it are kept in the extension object and written back if it is re-serialized.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: trump

namespace trump
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImmitSoulResponse")]
    public class ImmitSoulResponse : global::ProtoBuf.IExtensible
    {
        public ImmitSoulResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
