/*
 * Defines a protobuf message with four optional fields under tags 1 to 4: a bool is_role, an
 * equip.PositionType position, an int position_index and an int to_id.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: stone

namespace stone
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SynthesisStone")]
    public class SynthesisStone : global::ProtoBuf.IExtensible
    {
        public SynthesisStone() {}

        private bool _is_role;
        /// <summary>
        /// False is omitted, so an unset is_role and an explicit false arrive identically.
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
        /// Has no DefaultValue attribute, unlike its neighbours. The enum travels as a varint under
        /// key 0x10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public equip.PositionType position
        {
            get { return _position; }
            set { _position = value; }
        }
        private int _position_index;
        /// <summary>
        /// Tag 3, key 0x18. An index of 0 is not sent and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"position_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position_index
        {
            get { return _position_index; }
            set { _position_index = value; }
        }
        private int _to_id;
        /// <summary>
        /// Tag 4, key 0x20. A to_id of 5 encodes as 20 05, and 0 is left out, so a receiver cannot
        /// tell 0 from an absent to_id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"to_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int to_id
        {
            get { return _to_id; }
            set { _to_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields with undeclared tags across a read and a write. The buffer is created only
        /// when requested with createIfMissing true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
