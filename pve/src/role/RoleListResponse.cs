/*
 * Reply holding a repeated RoleInfo at tag 1, each written as a length-prefixed sub-message, and a
 * 64-bit id at tag 2. Each RoleInfo in turn nests an EquipmentInfo at its tag 5 and a repeated int
 * list at tag 7, so the bytes for one role are length-prefixed twice over. Scalars equal to their
 * defaults are skipped at every level.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: role

namespace role
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleListResponse")]
    public class RoleListResponse : global::ProtoBuf.IExtensible
    {
        public RoleListResponse() {}

        /// <summary>
        /// Readonly and never null; each tag-1 entry read from the wire is appended as a new
        /// RoleInfo, so two roles give two entries in send order, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleInfo> _list = new global::System.Collections.Generic.List<RoleInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleInfo> list
        {
            get { return _list; }
        }
        /// <summary>
        /// 0 is not written, so a reply with no value here and one naming role 0 decode alike.
        /// </summary>
        private long _last_login_role_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_login_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long last_login_role_id
        {
            get { return _last_login_role_id; }
            set { _last_login_role_id = value; }
        }

        /// <summary>
        /// Nested type, so outside code names it RoleListResponse.RoleInfo, while its contract name
        /// stays RoleInfo.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleInfo")]
        public class RoleInfo : global::ProtoBuf.IExtensible
        {
            public RoleInfo() {}

            /// <summary>
            /// Same 64-bit type and varint encoding as last_login_role_id above.
            /// </summary>
            private long _role_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            private int _career;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int career
            {
                get { return _career; }
                set { _career = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            /// <summary>
            /// Reference field with no default: when null it is not written and reads back as null,
            /// so check it before reading slots. When set, it goes out as a length-delimited
            /// sub-message under key byte 0x2A.
            /// </summary>
            private EquipmentInfo _equipment;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"equipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public EquipmentInfo equipment
            {
                get { return _equipment; }
                set { _equipment = value; }
            }
            private int _wing_id;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"wing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int wing_id
            {
                get { return _wing_id; }
                set { _wing_id = value; }
            }
            private readonly global::System.Collections.Generic.List<int> _fashions = new global::System.Collections.Generic.List<int>();
            /// <summary>
            /// Repeated and not packed, under key byte 0x38: fashions 3 and 9 go out as 38 03 38
            /// 09.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, Name=@"fashions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> fashions
            {
                get { return _fashions; }
            }
            /// <summary>
            /// Each RoleInfo keeps its own unknown fields, apart from the outer response's
            /// extension object below.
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
