/*
 * A protobuf-net message carrying a repeated list of Menu entries, each made of three optional
 * integers: id, number and value. The list is filled in place when decoded, and each integer equal
 * to 0 is omitted on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MenuInfoResponse")]
    public class MenuInfoResponse : global::ProtoBuf.IExtensible
    {
        public MenuInfoResponse() {}

        /// <summary>
        /// Entries keep their wire order, and nothing here rejects two menus with the same id.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Menu> _list = new global::System.Collections.Generic.List<Menu>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Menu> list
        {
            get { return _list; }
        }

        /// <summary>
        /// value is -1 when the menu has no countdown.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Menu")]
        public class Menu : global::ProtoBuf.IExtensible
        {
            public Menu() {}

            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }
            private int _number;
            /// <summary>
            /// number is a plain int with default 0, so a menu whose number is 0 is sent without
            /// tag 2 and reads back as 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int number
            {
                get { return _number; }
                set { _number = value; }
            }
            private int _value;
            /// <summary>
            /// The no-countdown marker -1 differs from the default 0, so it is always written, and
            /// as a negative TwosComplement varint it costs ten bytes. A value of 0, by contrast,
            /// is not written at all.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int value
            {
                get { return _value; }
                set { _value = value; }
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
