/*
 * Defines a protobuf message with three optional ints under tags 1 to 3 (type, want_item_id and
 * number), each skipped on write when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: stone

namespace stone
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Synthesis")]
    public class Synthesis : global::ProtoBuf.IExtensible
    {
        public Synthesis() {}

        private int _type;
        /// <summary>
        /// Tag 1, key 0x08. A type of 0 is absent from the wire and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _want_item_id;
        /// <summary>
        /// Tag 2, key 0x10. It is encoded as a plain varint, so a negative value would take ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"want_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int want_item_id
        {
            get { return _want_item_id; }
            set { _want_item_id = value; }
        }
        private int _number;
        /// <summary>
        /// A number of 200 encodes as 18 C8 01: key 0x18, then a two-byte varint. Zero is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

}
