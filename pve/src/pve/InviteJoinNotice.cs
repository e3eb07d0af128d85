/*
 * Carries one optional RoleInfo under tag 1 as a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteJoinNotice")]
    public class InviteJoinNotice : global::ProtoBuf.IExtensible
    {
        public InviteJoinNotice() {}

        /// <summary>
        /// Stays null when the sender omitted tag 1, and a null value is not serialized. Readers
        /// must null-check before touching its fields.
        /// </summary>
        private RoleInfo _user;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RoleInfo user
        {
            get { return _user; }
            set { _user = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
