/*
 * A protobuf-net contract wrapping a single RoleInfo as a length-prefixed sub-message under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrysisMemberJoin")]
    public class CrysisMemberJoin : global::ProtoBuf.IExtensible
    {
        public CrysisMemberJoin() {}

        /// <summary>
        /// Starts null and is not written while null, so a reader must check role_info before use.
        /// </summary>
        private RoleInfo _role_info;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RoleInfo role_info
        {
            get { return _role_info; }
            set { _role_info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
