/*
 * Protobuf message naming a PositionType at tag 1 and a repeated list of nested ItemInfo entries
 * at tag 2, each pairing an item_id with an item_number. The nested class is its own ProtoContract
 * with its own tag numbering and extension store, so its tags 1 and 2 do not clash with the outer
 * ones.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Refine")]
    public class Refine : global::ProtoBuf.IExtensible
    {
        public Refine() {}

        private PositionType _position_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PositionType position_type
        {
            get { return _position_type; }
            set { _position_type = value; }
        }
        /// <summary>
        /// Getter-only and created once with the object, so callers add entries with items.Add;
        /// protobuf-net also appends here on read, and the list may hold the same item_id more than
        /// once since nothing merges entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemInfo> _items = new global::System.Collections.Generic.List<ItemInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> items
        {
            get { return _items; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemInfo")]
        public class ItemInfo : global::ProtoBuf.IExtensible
        {
            public ItemInfo() {}

            private int _item_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int item_id
            {
                get { return _item_id; }
                set { _item_id = value; }
            }
            /// <summary>
            /// A zero count is not written, so an entry with item_number 0 arrives with only its
            /// item_id; a negative count fits the int and encodes in ten bytes.
            /// </summary>
            private int _item_number;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int item_number
            {
                get { return _item_number; }
                set { _item_number = value; }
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
