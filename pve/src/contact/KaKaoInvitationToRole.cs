/*
 * Request message carrying one string, kakao_id, at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: contact

namespace contact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaKaoInvitationToRole")]
    public class KaKaoInvitationToRole : global::ProtoBuf.IExtensible
    {
        public KaKaoInvitationToRole() {}

        /// <summary>
        /// Starts as the empty string rather than null, and DefaultValue("") makes protobuf-net
        /// omit it while it is still empty, so an unset id and an empty one look the same on the
        /// wire.
        /// </summary>
        private string _kakao_id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"kakao_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string kakao_id
        {
            get { return _kakao_id; }
            set { _kakao_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
