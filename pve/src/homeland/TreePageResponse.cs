/*
 * Protobuf-net message describing one role's tree page. It carries the role_id and nickname,
 * level, bless and product counters with their *_need counterparts, a blessed flag, and a repeated
 * list of nested RecordLog entries. The scalar fields follow the usual optional pattern, so zero,
 * false and an unchanged nickname are omitted on the wire. The logs list is created together with
 * the object and has no setter, so callers fill it with Add and deserialization appends into it.
 * RecordLog is nested, so outside code names it TreePageResponse.RecordLog.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TreePageResponse")]
    public class TreePageResponse : global::ProtoBuf.IExtensible
    {
        public TreePageResponse() {}

        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Never null, because it is readonly, initialized here and has no setter, so protobuf-net
        /// adds decoded entries to this same list. Deserializing into an instance that already
        /// holds entries appends to them rather than replacing them. Each element is written as its
        /// own tag-2 field, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RecordLog> _logs = new global::System.Collections.Generic.List<RecordLog>();
        [global::ProtoBuf.ProtoMember(2, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RecordLog> logs
        {
            get { return _logs; }
        }
        /// <summary>
        /// Starts equal to its DefaultValue, so it is not null on a fresh instance, and an
        /// unchanged nickname is not serialized.
        /// </summary>
        private string _nickname = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _bless;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bless", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bless
        {
            get { return _bless; }
            set { _bless = value; }
        }
        /// <summary>
        /// Linked to bless only by its name: the class enforces no relation between them, so bless
        /// 12 with bless_need 10 serializes exactly as given.
        /// </summary>
        private int _bless_need;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bless_need", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bless_need
        {
            get { return _bless_need; }
            set { _bless_need = value; }
        }
        private int _product;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"product", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int product
        {
            get { return _product; }
            set { _product = value; }
        }
        private int _product_need;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"product_need", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int product_need
        {
            get { return _product_need; }
            set { _product_need = value; }
        }
        /// <summary>
        /// Encoded as a varint 0 or 1; false equals the default and is omitted, so a missing tag 9
        /// reads back as false.
        /// </summary>
        private bool _blessed;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"blessed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool blessed
        {
            get { return _blessed; }
            set { _blessed = value; }
        }

        /// <summary>
        /// type 1: system entry with param; type 2: another role's blessing.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecordLog")]
        public class RecordLog : global::ProtoBuf.IExtensible
        {
            public RecordLog() {}

            /// <summary>
            /// Any int is accepted and round-trips unchanged, with no check against the types
            /// listed in the summary; 0 is omitted on the wire.
            /// </summary>
            private int _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _param;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int param
            {
                get { return _param; }
                set { _param = value; }
            }
            /// <summary>
            /// 64-bit, the same width as the outer role_id; a zero value is not written.
            /// </summary>
            private long _role_id;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }
            private string _nickname = "";
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }
            /// <summary>
            /// Held as a 32-bit signed int, so values above 2147483647 cannot be stored; a zero
            /// value is omitted when serializing.
            /// </summary>
            private int _created_at;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"created_at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int created_at
            {
                get { return _created_at; }
                set { _created_at = value; }
            }
            /// <summary>
            /// Separate from the outer message's slot: each RecordLog keeps its own unknown fields.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// The outer message's slot for unknown fields read from the wire, created only when
        /// protobuf-net requests it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
