/*
 * A protobuf-net contract holding a repeated list of nested Info entries, each describing one room
 * by id, name, player count, highest floor and label. The outer class owns only the list and its
 * extension object; every Info is a separate sub-message whose tags start again at 1 and which has
 * its own unknown-field store. Reading a payload appends one new Info per entry to the fixed list.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrysisRoomListResponse")]
    public class CrysisRoomListResponse : global::ProtoBuf.IExtensible
    {
        public CrysisRoomListResponse() {}

        /// <summary>
        /// Created once and never replaced; an empty list writes nothing, and order on the wire
        /// follows list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Info> _list = new global::System.Collections.Generic.List<Info>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Info> list
        {
            get { return _list; }
        }

        /// <summary>
        /// label is the text id a room is joined by.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Info")]
        public class Info : global::ProtoBuf.IExtensible
        {
            public Info() {}

            /// <summary>
            /// Both room_id and label are carried and neither is derived from the other here, so
            /// code filling an Info must set each one.
            /// </summary>
            private long _room_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long room_id
            {
                get { return _room_id; }
                set { _room_id = value; }
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            /// <summary>
            /// An unsigned count written as a varint; zero players is skipped on the wire like the
            /// other default values.
            /// </summary>
            private uint _player_num;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint player_num
            {
                get { return _player_num; }
                set { _player_num = value; }
            }
            /// <summary>
            /// Signed, unlike the unsigned player_num, so a negative floor_max would be encoded in
            /// ten bytes.
            /// </summary>
            private int _floor_max;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"floor_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int floor_max
            {
                get { return _floor_max; }
                set { _floor_max = value; }
            }
            private string _label = "";
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string label
            {
                get { return _label; }
                set { _label = value; }
            }
            /// <summary>
            /// Unknown fields on each entry stay with that entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
