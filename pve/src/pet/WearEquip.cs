/*
 * Sends pet_id and item_id as optional ints in a protobuf-net message named WearEquip; absent
 * fields read as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WearEquip")]
    public class WearEquip : global::ProtoBuf.IExtensible
    {
        public WearEquip() {}

        /// <summary>
        /// Tag 1 is a signed varint. A negative pet_id costs ten bytes and zero costs none.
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
        /// Tag 2. An item_id of 0 matches the DefaultValue and is skipped.
        /// </summary>
        private int _item_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Creates the unknown-field store only when protobuf-net passes createIfMissing as true,
        /// so unknown tags survive re-encoding.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
