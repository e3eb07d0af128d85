/*
 * Carries one int map_id at tag 1. The value is stored as given, with no range check.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteCreate")]
    public class InviteCreate : global::ProtoBuf.IExtensible
    {
        public InviteCreate() {}

        /// <summary>
        /// Varint-encoded and skipped when it equals the default 0. A negative map_id is
        /// sign-extended to ten bytes.
        /// </summary>
        private int _map_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
