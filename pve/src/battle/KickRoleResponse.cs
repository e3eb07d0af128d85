/*
 * Returns a single role_id, with no activity type, unlike KickRole. An id of 0 leaves the message
 * empty on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KickRoleResponse")]
    public class KickRoleResponse : global::ProtoBuf.IExtensible
    {
        public KickRoleResponse() {}

        /// <summary>
        /// A long varint, so negative ids take ten bytes; 0 matches the DefaultValue and reads back
        /// as 0 when absent.
        /// </summary>
        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
