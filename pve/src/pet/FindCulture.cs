/*
 * Empty protobuf-net message: with no fields it encodes to zero bytes, while unknown fields met on
 * decode are kept in extensionObject for re-encoding.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindCulture")]
    public class FindCulture : global::ProtoBuf.IExtensible
    {
        public FindCulture() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
