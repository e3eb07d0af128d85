/*
 * A protobuf-net message with a group id, an escape_time int, a repeated list of nested Record
 * entries and three reward-state ints. Reading appends records to the readonly list in wire order;
 * each Record holds a win flag, a name and three ints. Scalars at 0, false or "" are left off the
 * wire and read back as those defaults, so an absent reward field means state 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// reward1..3: 0 not reachable, 1 taken, 2 can be taken.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContestShowResponse")]
    public class ContestShowResponse : global::ProtoBuf.IExtensible
    {
        public ContestShowResponse() {}

        /// <summary>
        /// Uses the same field number and type as ContestRanking.groupId: field 1 as a plain
        /// varint.
        /// </summary>
        private int _groupId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        /// <summary>
        /// Field 2, tag 0x10; 0 is not sent, and no unit or range is enforced here.
        /// </summary>
        private int _escape_time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"escape_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int escape_time
        {
            get { return _escape_time; }
            set { _escape_time = value; }
        }
        /// <summary>
        /// This list has no setter, so reading appends Record entries to it, and an empty list
        /// writes nothing. Each entry is written as tag 0x1A, a length, then the Record bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Record> _records = new global::System.Collections.Generic.List<Record>();
        [global::ProtoBuf.ProtoMember(3, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Record> records
        {
            get { return _records; }
        }
        /// <summary>
        /// Because 0 (not reachable) is the default, it is never written; a reward that can be
        /// taken goes out as 0x20 0x02. These codes swap 1 and 2 compared with the chest states in
        /// ChaosPageResponse.
        /// </summary>
        private int _reward1;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward1
        {
            get { return _reward1; }
            set { _reward1 = value; }
        }
        /// <summary>
        /// Uses the same codes as reward1, on field 5 with tag 0x28.
        /// </summary>
        private int _reward2;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reward2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward2
        {
            get { return _reward2; }
            set { _reward2 = value; }
        }
        /// <summary>
        /// Uses the same codes as reward1, on field 6 with tag 0x30.
        /// </summary>
        private int _reward3;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward3
        {
            get { return _reward3; }
            set { _reward3 = value; }
        }

        /// <summary>
        /// One entry in records. Its field numbers 1–5 are scoped to Record, separate from the
        /// outer message's numbers.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Record")]
        public class Record : global::ProtoBuf.IExtensible
        {
            public Record() {}

            /// <summary>
            /// False is omitted, so a lost record and a missing field both read as false.
            /// </summary>
            private bool _win;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool win
            {
                get { return _win; }
                set { _win = value; }
            }
            /// <summary>
            /// Starts empty, is omitted when empty, and travels as UTF-8.
            /// </summary>
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            private int _score;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int score
            {
                get { return _score; }
                set { _score = value; }
            }
            /// <summary>
            /// Screening and combat are plain ints with no range check. A value of 0 is left off
            /// the wire, and a negative one would take ten bytes.
            /// </summary>
            private int _screening;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"screening", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int screening
            {
                get { return _screening; }
                set { _screening = value; }
            }
            private int _combat;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int combat
            {
                get { return _combat; }
                set { _combat = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Holds unknown fields of the outer message only; each Record keeps its own.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
