/*
 * Protobuf-net message with no declared fields, so it encodes to zero bytes unless it holds
 * unknown tags from an earlier decode.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: potion

namespace potion
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResetCooldownResponse")]
    public class ResetCooldownResponse : global::ProtoBuf.IExtensible
    {
        public ResetCooldownResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// That holder is created only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
