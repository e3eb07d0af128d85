/*
 * Defines HomeInteractionEnterResponse, which bundles three independent repeated fields: roles of
 * RoleInfo at tag 1, infos of CountInfo at tag 2 and logs of LogInfo at tag 3. Each nested class
 * is its own protobuf-net contract with its own extension object. Each list is a getter-only
 * collection that the serializer appends into while decoding. Nothing here links the lists by
 * index or by type, so any pairing between a LogInfo type and a CountInfo type is left to the code
 * that reads them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeInteractionEnterResponse")]
    public class HomeInteractionEnterResponse : global::ProtoBuf.IExtensible
    {
        public HomeInteractionEnterResponse() {}

        /// <summary>
        /// This list is getter-only and readonly, so the serializer fills the instance created
        /// here. Tag-1 entries may be interleaved on the wire with tags 2 and 3 and still land in
        /// roles in their own order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleInfo> _roles = new global::System.Collections.Generic.List<RoleInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleInfo> roles
        {
            get { return _roles; }
        }
        /// <summary>
        /// Duplicate types are not merged, so two CountInfo entries that both carry type 3 both
        /// stay in infos in the order they arrived.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CountInfo> _infos = new global::System.Collections.Generic.List<CountInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CountInfo> infos
        {
            get { return _infos; }
        }
        /// <summary>
        /// logs keeps the wire order of its entries, and an empty logs list writes no bytes at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LogInfo> _logs = new global::System.Collections.Generic.List<LogInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"logs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LogInfo> logs
        {
            get { return _logs; }
        }

        /// <summary>
        /// One role in roles. Its id is a long while level, home_level and career are ints, and any
        /// field equal to 0 or "" is left out when written and restored to that default on read.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleInfo")]
        public class RoleInfo : global::ProtoBuf.IExtensible
        {
            public RoleInfo() {}

            private long _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long id
            {
                get { return _id; }
                set { _id = value; }
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _home_level;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"home_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int home_level
            {
                get { return _home_level; }
                set { _home_level = value; }
            }
            private int _career;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int career
            {
                get { return _career; }
                set { _career = value; }
            }
            /// <summary>
            /// Unknown fields of this RoleInfo, kept apart from those of the enclosing response.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// number used of max for one action type.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CountInfo")]
        public class CountInfo : global::ProtoBuf.IExtensible
        {
            public CountInfo() {}

            private int _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            /// <summary>
            /// Nothing here enforces number &lt;= max. A reader computing max - number gets 2 for
            /// number 3 and max 5, but gets -2 if a sender wrote number 7 with max 5, because both
            /// decode exactly as sent.
            /// </summary>
            private int _number;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int number
            {
                get { return _number; }
                set { _number = value; }
            }
            /// <summary>
            /// A max of 0 is not written and reads back as 0, so a missing max and an explicit 0
            /// look the same.
            /// </summary>
            private int _max;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int max
            {
                get { return _max; }
                set { _max = value; }
            }
            /// <summary>
            /// Unknown fields of this CountInfo, kept per entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// One entry of logs, pairing an int type with a name string that defaults to "". An entry
        /// whose type is 0 and whose name is empty has no body bytes, yet it still counts as one
        /// item in logs because its tag and zero length are written.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogInfo")]
        public class LogInfo : global::ProtoBuf.IExtensible
        {
            public LogInfo() {}

            private int _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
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
            /// Unknown fields of this LogInfo, kept per entry.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Unknown fields of the response as a whole, separate from those in the nested entries.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
