/*
 * Reply listing DayInfo entries, each pairing a days number with a free state and a vip state and
 * a lib.Item list for each of the two. The outer list and both item lists are readonly collections
 * that protobuf-net fills by appending, so a reader walks list in wire order and, per entry, reads
 * free_state with free_items and vip_state with vip_items.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindInfoResponse")]
    public class FindInfoResponse : global::ProtoBuf.IExtensible
    {
        public FindInfoResponse() {}

        /// <summary>
        /// Never null; each DayInfo goes out as a separate length-delimited tag 1 record, so order
        /// on the wire matches order in the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DayInfo> _list = new global::System.Collections.Generic.List<DayInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DayInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// A day of the login gifts; a state is 0 not reached, 1 reached, 2 taken.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DayInfo")]
        public class DayInfo : global::ProtoBuf.IExtensible
        {
            public DayInfo() {}

            /// <summary>
            /// days, free_state and vip_state are plain varints on tags 1 to 3; a value of 0
            /// matches the DefaultValue and is skipped, so an entry whose states are both 0
            /// carries, apart from any items, only its days field. For example, days 3 writes just
            /// 0x08 0x03.
            /// </summary>
            private int _days;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int days
            {
                get { return _days; }
                set { _days = value; }
            }
            private int _free_state;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"free_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int free_state
            {
                get { return _free_state; }
                set { _free_state = value; }
            }
            private int _vip_state;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vip_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int vip_state
            {
                get { return _vip_state; }
                set { _vip_state = value; }
            }
            /// <summary>
            /// free_items and vip_items are repeated lib.Item messages on tags 4 and 5, readonly
            /// and never null; an empty list writes nothing, so a reader gets an empty list back,
            /// not null.
            /// </summary>
            private readonly global::System.Collections.Generic.List<lib.Item> _free_items = new global::System.Collections.Generic.List<lib.Item>();
            [global::ProtoBuf.ProtoMember(4, Name=@"free_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<lib.Item> free_items
            {
                get { return _free_items; }
            }
            private readonly global::System.Collections.Generic.List<lib.Item> _vip_items = new global::System.Collections.Generic.List<lib.Item>();
            [global::ProtoBuf.ProtoMember(5, Name=@"vip_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<lib.Item> vip_items
            {
                get { return _vip_items; }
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
