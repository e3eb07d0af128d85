/*
 * Carries two repeated lists of EquipInfo entries under tags 1 and 2 and two integer fields under
 * tags 3 and 4, all read and written by protobuf-net through the attributes. The lists are filled
 * in place during deserialization, and unknown tags are held in the extension store so they
 * survive a read followed by a write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    /// <summary>
    /// The *_receive_lv values are strengthen reward ranks times ten.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindRoleEquipResponse")]
    public class FindRoleEquipResponse : global::ProtoBuf.IExtensible
    {
        public FindRoleEquipResponse() {}

        /// <summary>
        /// The field is read-only and the property has only a getter, so protobuf-net appends
        /// decoded entries into this same list; it is never null, and deserializing into an already
        /// filled object adds to what is there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EquipInfo> _list = new global::System.Collections.Generic.List<EquipInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EquipInfo> list
        {
            get { return _list; }
        }
        private readonly global::System.Collections.Generic.List<EquipInfo> _pet_list = new global::System.Collections.Generic.List<EquipInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"pet_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EquipInfo> pet_list
        {
            get { return _pet_list; }
        }
        private int _role_receive_lv;
        /// <summary>
        /// Both integers are skipped on write when they equal 0, so a receiver cannot tell a zero
        /// from an absent field, and a negative value costs ten bytes as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"role_receive_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int role_receive_lv
        {
            get { return _role_receive_lv; }
            set { _role_receive_lv = value; }
        }
        private int _pet_receive_lv;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pet_receive_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pet_receive_lv
        {
            get { return _pet_receive_lv; }
            set { _pet_receive_lv = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
