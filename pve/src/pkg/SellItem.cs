/*
 * Protobuf-net message naming an item id at tag 1 and a quantity, sell_num, at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pkg

namespace pkg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SellItem")]
    public class SellItem : global::ProtoBuf.IExtensible
    {
        public SellItem() {}

        private int _item_id;
        /// <summary>
        /// Left out of the payload when 0, which a reader restores as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private int _sell_num;
        /// <summary>
        /// The same rule applies to sell_num: 0 is never written, so a receiver sees 0 whether or
        /// not the sender set it. Any int, including a negative one, is encoded without a range
        /// check here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sell_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sell_num
        {
            get { return _sell_num; }
            set { _sell_num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
