/*
 * Defines a protobuf-net request naming one word by word_id, along with a repeated int list
 * lock_type and a bool is_gold. Fields at their defaults (word_id 0, is_gold false, lock_type
 * empty) are not written. A message with all three at their defaults therefore serializes to zero
 * bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GrowthSoul")]
    public class GrowthSoul : global::ProtoBuf.IExtensible
    {
        public GrowthSoul() {}

        private int _word_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"word_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int word_id
        {
            get { return _word_id; }
            set { _word_id = value; }
        }
        /// <summary>
        /// lock_type is unpacked, so each entry is a separate field-2 tag and varint. Deserializing
        /// adds to the list already there rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _lock_type = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"lock_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> lock_type
        {
            get { return _lock_type; }
        }
        private bool _is_gold;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_gold", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_gold
        {
            get { return _is_gold; }
            set { _is_gold = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
