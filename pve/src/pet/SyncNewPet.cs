/*
 * Reports pet_id, quality, item_id and item_number as optional ints in a protobuf-net message
 * named SyncNewPet; any field left out reads as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    /// <summary>
    /// A set item_id means pet souls (item_id, item_number) instead of a new pet.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncNewPet")]
    public class SyncNewPet : global::ProtoBuf.IExtensible
    {
        public SyncNewPet() {}

        /// <summary>
        /// Tag 1 is a signed varint; 0 is not written.
        /// </summary>
        private int _pet_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pet_id
        {
            get { return _pet_id; }
            set { _pet_id = value; }
        }
        /// <summary>
        /// Tag 2. A quality of 0 is omitted, like the other fields.
        /// </summary>
        private int _quality;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }
        /// <summary>
        /// Tag 3. Zero is skipped on write, so a reader can only judge item_id set by checking that
        /// it is non-zero; item_id 0 and a missing tag 3 decode the same.
        /// </summary>
        private int _item_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        /// <summary>
        /// Tag 4 is the count that goes with item_id; 0 is not written.
        /// </summary>
        private int _item_number;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_number
        {
            get { return _item_number; }
            set { _item_number = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps unknown tags so a forwarded message retains them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
