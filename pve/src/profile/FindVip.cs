/*
 * Carries no data fields; protobuf-net encodes it as an empty message unless extensionObject holds
 * unknown fields kept from a previous decode of the same instance.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindVip")]
    public class FindVip : global::ProtoBuf.IExtensible
    {
        public FindVip() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
