/*
 * Request message with no fields of its own, so it is sent as an empty payload.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: contact

namespace contact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaKaoInvitation")]
    public class KaKaoInvitation : global::ProtoBuf.IExtensible
    {
        public KaKaoInvitation() {}

        /// <summary>
        /// Stays null until protobuf-net needs to store unknown fields, since createIfMissing
        /// governs creation.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
