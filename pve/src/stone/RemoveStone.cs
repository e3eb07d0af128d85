/*
 * Defines a protobuf message with three optional fields under tags 1 to 3: a bool is_role, a
 * position of the enum type equip.PositionType, and an int position_index.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: stone

namespace stone
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveStone")]
    public class RemoveStone : global::ProtoBuf.IExtensible
    {
        public RemoveStone() {}

        private bool _is_role;
        /// <summary>
        /// False is omitted, so an unset is_role and an explicit false decode the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_role
        {
            get { return _is_role; }
            set { _is_role = value; }
        }
        private equip.PositionType _position;
        /// <summary>
        /// Unlike the fields beside it, this one has no DefaultValue attribute. The enum goes on
        /// the wire as a varint under key 0x10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public equip.PositionType position
        {
            get { return _position; }
            set { _position = value; }
        }
        private int _position_index;
        /// <summary>
        /// Tag 3, key 0x18. An index of 0 is not written and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"position_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position_index
        {
            get { return _position_index; }
            set { _position_index = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
