/*
 * Returns a list of card records, each a nested CardInfo message written under field 1 with wire
 * type 2 (tag byte 0A) and its own length prefix. Inside a CardInfo every scalar is optional and
 * defaults to zero or false. A member holding its default is not written, so a zero and an absent
 * field read back the same. Unknown field numbers in either message are kept by the extension
 * hooks and written out again.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: card

namespace card
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindCardInfoResponse")]
    public class FindCardInfoResponse : global::ProtoBuf.IExtensible
    {
        public FindCardInfoResponse() {}

        /// <summary>
        /// Each CardInfo occurrence in the input is appended here in the order it arrives; the list
        /// is never null, and an empty list produces no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CardInfo> _list = new global::System.Collections.Generic.List<CardInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CardInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Keeps a long id (field 1) apart from an int card_id (field 2). The wire matches on the
        /// field numbers, not the property names, so renaming a property is harmless but
        /// renumbering breaks older peers.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CardInfo")]
        public class CardInfo : global::ProtoBuf.IExtensible
        {
            public CardInfo() {}

            /// <summary>
            /// TwosComplement writes the raw varint: id 300 encodes as 08 AC 02, while any negative
            /// value takes ten bytes.
            /// </summary>
            private long _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long id
            {
                get { return _id; }
                set { _id = value; }
            }
            private int _card_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int card_id
            {
                get { return _card_id; }
                set { _card_id = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _level_exp;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level_exp
            {
                get { return _level_exp; }
                set { _level_exp = value; }
            }
            private int _power_exp;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"power_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int power_exp
            {
                get { return _power_exp; }
                set { _power_exp = value; }
            }
            /// <summary>
            /// False is the default and is omitted; true goes out as 30 01 (field 6, varint).
            /// </summary>
            private bool _is_use;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_use", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_use
            {
                get { return _is_use; }
                set { _is_use = value; }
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
