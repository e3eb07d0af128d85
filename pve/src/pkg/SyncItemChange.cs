/*
 * Protobuf-net message with three ints: the item id at tag 1, number at tag 2 and from at tag 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pkg

namespace pkg
{
    /// <summary>
    /// Pushed when a bag item changes; number is negative for a removal.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncItemChange")]
    public class SyncItemChange : global::ProtoBuf.IExtensible
    {
        public SyncItemChange() {}

        private int _item_id;
        /// <summary>
        /// Zero is dropped on write because it equals DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private int _number;
        /// <summary>
        /// With TwosComplement, a negative value is sign-extended to 64 bits on the wire. A number
        /// of -1 therefore costs ten bytes, where +1 costs one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        private int _from;
        /// <summary>
        /// Also omitted when 0, so a receiver cannot tell an explicit 0 from an unset from.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int from
        {
            get { return _from; }
            set { _from = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extension holder for any tags outside 1 to 3.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
