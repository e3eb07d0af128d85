/*
 * Message describing one piece of equipment: an int item_id at tag 1, an int power_lv at tag 2 and
 * a repeated nested StoneInfo list at tag 3. Each StoneInfo pairs a position_index with its own
 * item_id, and the nested class is a full contract with its own extension store, so the outer and
 * inner messages keep unknown fields separately.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipInfo")]
    public class EquipInfo : global::ProtoBuf.IExtensible
    {
        public EquipInfo() {}

        private int _item_id;
        /// <summary>
        /// Both ints are skipped on write when 0 via DefaultValue, so a reader sees 0 for unset
        /// values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private int _power_lv;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"power_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int power_lv
        {
            get { return _power_lv; }
            set { _power_lv = value; }
        }
        /// <summary>
        /// Never null, and a decode appends one StoneInfo per record; nothing checks
        /// position_index, so two stones with the same index, or gaps between indexes, are kept as
        /// sent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<StoneInfo> _stones = new global::System.Collections.Generic.List<StoneInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"stones", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StoneInfo> stones
        {
            get { return _stones; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoneInfo")]
        public class StoneInfo : global::ProtoBuf.IExtensible
        {
            public StoneInfo() {}

            private int _position_index;
            /// <summary>
            /// Tag numbers restart at 1 inside StoneInfo because they are scoped to the nested
            /// message, not to EquipInfo.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int position_index
            {
                get { return _position_index; }
                set { _position_index = value; }
            }
            private int _item_id;
            /// <summary>
            /// Separate from the outer item_id despite the shared name, since each lives in its own
            /// message scope.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int item_id
            {
                get { return _item_id; }
                set { _item_id = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
