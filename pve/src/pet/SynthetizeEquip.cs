/*
 * Builds a protobuf-net request named SynthetizeEquip from four parts: a target item id, a
 * repeated list of CostInfo entries (each holding an item_id and a number), a pkg flag and a
 * pet_id. The nested CostInfo is its own contract. It is written length-prefixed inside tag 2 once
 * per list entry, so an entry with both values 0 is still sent as an empty element and still
 * counts toward the decoded list length.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    /// <summary>
    /// want_id is the item to make; pkg is true when it lies in the bag, else pet_id wears it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SynthetizeEquip")]
    public class SynthetizeEquip : global::ProtoBuf.IExtensible
    {
        public SynthetizeEquip() {}

        /// <summary>
        /// Tag 1 is a signed varint; a want_id of 0 is not written.
        /// </summary>
        private int _want_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"want_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int want_id
        {
            get { return _want_id; }
            set { _want_id = value; }
        }
        /// <summary>
        /// The list is get-only and created once, so decoding fills it in place. Merging into an
        /// existing instance appends entries instead of replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CostInfo> _costs = new global::System.Collections.Generic.List<CostInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"costs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CostInfo> costs
        {
            get { return _costs; }
        }
        /// <summary>
        /// Tag 3. False is omitted on write, so a reader sees false both when the flag was false
        /// and when the field is absent.
        /// </summary>
        private bool _pkg;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pkg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool pkg
        {
            get { return _pkg; }
            set { _pkg = value; }
        }
        /// <summary>
        /// Tag 4 is a signed varint; 0 is not written.
        /// </summary>
        private int _pet_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pet_id
        {
            get { return _pet_id; }
            set { _pet_id = value; }
        }

        /// <summary>
        /// One cost line: item_id and number are optional varints under tags 1 and 2, each read as
        /// 0 when absent. For example, item_id 7 with number 0 encodes only tag 1.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CostInfo")]
        public class CostInfo : global::ProtoBuf.IExtensible
        {
            public CostInfo() {}

            private int _item_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int item_id
            {
                get { return _item_id; }
                set { _item_id = value; }
            }
            private int _number;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int number
            {
                get { return _number; }
                set { _number = value; }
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
