/*
 * A protobuf-net contract pairing a role id with a VIP level, both written as varints and both
 * left off the wire when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleVipLevelUpResponse")]
    public class RoleVipLevelUpResponse : global::ProtoBuf.IExtensible
    {
        public RoleVipLevelUpResponse() {}

        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// A zero VIP level equals the default, so a message carrying level zero looks the same as
        /// one with the field absent, and a reader cannot tell the two apart.
        /// </summary>
        private int _vip_lv;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vip_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vip_lv
        {
            get { return _vip_lv; }
            set { _vip_lv = value; }
        }
        /// <summary>
        /// Keeps unknown fields so they survive a read followed by a write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
