/*
 * Message of six int slot fields at tags 1 to 6, each written as a varint and skipped when 0, so a
 * role wearing nothing serializes to zero bytes. RoleListResponse.RoleInfo embeds it as a
 * sub-message at its tag 5.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: role

namespace role
{
    /// <summary>
    /// Item ids of the worn equipment, one per slot.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentInfo")]
    public class EquipmentInfo : global::ProtoBuf.IExtensible
    {
        public EquipmentInfo() {}

        /// <summary>
        /// Zero is the default, so an empty slot is absent on the wire and reads back as 0, while
        /// any nonzero id is always written.
        /// </summary>
        private int _weapon;
        /// <summary>
        /// The key byte for tag 1 as a varint is 0x08; weapon 1001 is sent as 08 E9 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"weapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weapon
        {
            get { return _weapon; }
            set { _weapon = value; }
        }
        private int _ring;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ring
        {
            get { return _ring; }
            set { _ring = value; }
        }
        private int _head;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int head
        {
            get { return _head; }
            set { _head = value; }
        }
        private int _chest;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chest
        {
            get { return _chest; }
            set { _chest = value; }
        }
        private int _shoes;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shoes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shoes
        {
            get { return _shoes; }
            set { _shoes = value; }
        }
        /// <summary>
        /// Tag numbers, not declaration order or property names, fix the wire layout, so reordering
        /// or renaming these properties leaves old data readable, while changing a number does not.
        /// </summary>
        private int _necklace;
        /// <summary>
        /// Tag 6 gives key byte 0x30; necklace 5 goes out as 30 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"necklace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int necklace
        {
            get { return _necklace; }
            set { _necklace = value; }
        }
        /// <summary>
        /// Slots sent under tags other than 1 to 6 land here and are written back out unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
