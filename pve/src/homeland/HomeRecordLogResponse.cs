/*
 * Defines a protobuf contract that pairs a 64-bit role_id with a repeated list of nested RecordLog
 * entries under tag 2. Each RecordLog holds an int id and type, a role_id with nickname, a
 * third_id with third_name, and int param, created_at and value. Readers decode the list in wire
 * order, and every scalar inside an entry is dropped on the wire at its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeRecordLogResponse")]
    public class HomeRecordLogResponse : global::ProtoBuf.IExtensible
    {
        public HomeRecordLogResponse() {}

        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Readonly and never null. Deserializing appends, so reusing an instance for a second read
        /// keeps the earlier entries ahead of the new ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RecordLog> _logs = new global::System.Collections.Generic.List<RecordLog>();
        [global::ProtoBuf.ProtoMember(2, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RecordLog> logs
        {
            get { return _logs; }
        }

        /// <summary>
        /// Nested contract that outside code names HomeRecordLogResponse.RecordLog. Nothing here
        /// ties the meaning of param or value to type, so the code that reads the list decides how
        /// to interpret them.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecordLog")]
        public class RecordLog : global::ProtoBuf.IExtensible
        {
            public RecordLog() {}

            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }
            private int _type;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            /// <summary>
            /// role_id and third_id are both 64-bit ids, each paired with a string, nickname and
            /// third_name. Either pair may be left at 0 and empty, and then neither member is
            /// written.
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
            private int _param;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int param
            {
                get { return _param; }
                set { _param = value; }
            }
            /// <summary>
            /// created_at is a 32-bit int, unlike the long ids beside it. A value of 0 is omitted
            /// and reads back as 0.
            /// </summary>
            private int _created_at;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"created_at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int created_at
            {
                get { return _created_at; }
                set { _created_at = value; }
            }
            private long _third_id;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"third_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long third_id
            {
                get { return _third_id; }
                set { _third_id = value; }
            }
            private string _third_name = "";
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"third_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string third_name
            {
                get { return _third_name; }
                set { _third_name = value; }
            }
            /// <summary>
            /// In the setter below, value is the setter's implicit parameter, not this property, so
            /// the line assigns the incoming argument to the field.
            /// </summary>
            private int _value;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int value
            {
                get { return _value; }
                set { _value = value; }
            }
            /// <summary>
            /// Per-entry store for fields whose tags RecordLog does not declare. It is created only
            /// on demand and stays null otherwise.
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
