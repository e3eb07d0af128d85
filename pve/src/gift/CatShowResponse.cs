/*
 * Reply state for a cat screen: a level and an exp counter plus two flags, gold_purchase and
 * pet_purchase, each optional and tagged 1 to 4 for protobuf-net.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CatShowResponse")]
    public class CatShowResponse : global::ProtoBuf.IExtensible
    {
        public CatShowResponse() {}

        /// <summary>
        /// level and exp use plain varints; a level of 5 goes out as 0x08 0x05, and a level of 0 is
        /// skipped because it matches the DefaultValue.
        /// </summary>
        private int _level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        /// <summary>
        /// The two flags are written as varint 0 or 1; false equals their DefaultValue and is never
        /// written, so only true flags appear on the wire, under tags 3 and 4.
        /// </summary>
        private bool _gold_purchase;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold_purchase", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool gold_purchase
        {
            get { return _gold_purchase; }
            set { _gold_purchase = value; }
        }
        private bool _pet_purchase;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pet_purchase", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool pet_purchase
        {
            get { return _pet_purchase; }
            set { _pet_purchase = value; }
        }
        /// <summary>
        /// Holds fields with tags this class does not declare, so they survive a read followed by a
        /// write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
