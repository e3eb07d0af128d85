/*
 * Defines a protobuf-net message with no fields of its own, so only its type says anything; it
 * encodes to zero bytes unless unknown fields were kept in its extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: account

namespace account
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModifyBindPasswordResponse")]
    public class ModifyBindPasswordResponse : global::ProtoBuf.IExtensible
    {
        public ModifyBindPasswordResponse() {}

        /// <summary>
        /// Holds wire fields this class does not declare, so they survive a decode and re-encode;
        /// protobuf-net creates it only when asked with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
