/*
 * Reply message with no declared fields; a default instance encodes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: contact

namespace contact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaKaoInvitationToRoleReponse")]
    public class KaKaoInvitationToRoleReponse : global::ProtoBuf.IExtensible
    {
        public KaKaoInvitationToRoleReponse() {}

        /// <summary>
        /// Backing store for unknown fields, made only when protobuf-net asks with createIfMissing
        /// set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
