/*
 * Returns a label and a map_id as varints at tags 1 and 2, plus a repeated list of RoleInfo
 * entries at tag 3. The list is created at construction and is only ever appended to.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JoinMatchRoomResponse")]
    public class JoinMatchRoomResponse : global::ProtoBuf.IExtensible
    {
        public JoinMatchRoomResponse() {}

        /// <summary>
        /// Both this field and map_id are omitted when 0 and read back as 0 when missing.
        /// </summary>
        private int _label;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int label
        {
            get { return _label; }
            set { _label = value; }
        }
        private int _map_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        /// <summary>
        /// Readonly with no setter, so protobuf-net adds each decoded tag 3 entry to this same
        /// instance. Deserializing into a reused object appends to the existing entries, and an
        /// empty list produces no tag 3 at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleInfo> _list = new global::System.Collections.Generic.List<RoleInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleInfo> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
