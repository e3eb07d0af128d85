/*
 * Defines a protobuf-net message with no fields, so the type alone carries the request. Any
 * unknown fields from decoding are kept for re-encoding.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: ranking

namespace ranking
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindRole")]
    public class FindRole : global::ProtoBuf.IExtensible
    {
        public FindRole() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
