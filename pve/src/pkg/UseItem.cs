/*
 * Protobuf-net message with an item id at tag 1 and use_num, a count, at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pkg

namespace pkg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UseItem")]
    public class UseItem : global::ProtoBuf.IExtensible
    {
        public UseItem() {}

        private int _item_id;
        /// <summary>
        /// Skipped on write when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private int _use_num;
        /// <summary>
        /// Any int is accepted and written as a varint. For example, use_num 3 encodes as the two
        /// bytes 0x10 then 0x03, and 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"use_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int use_num
        {
            get { return _use_num; }
            set { _use_num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps unrecognised tags across a decode and a later re-encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
