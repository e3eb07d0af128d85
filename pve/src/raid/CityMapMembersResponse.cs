/*
 * Defines a protobuf-net message holding a repeated list of nested RoleInfo entries, each
 * describing one role by id, name, level, career, vip and combat. Every RoleInfo field is optional
 * and left off the wire at its default, so an entry with only role_id set encodes as one field.
 * The roles list has no setter; callers add entries to it, and protobuf-net appends decoded ones
 * in wire order.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: raid

namespace raid
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CityMapMembersResponse")]
    public class CityMapMembersResponse : global::ProtoBuf.IExtensible
    {
        public CityMapMembersResponse() {}

        /// <summary>
        /// Readonly and created with the object, so roles is never null. An empty list writes
        /// nothing, and a decoded message with no field 1 keeps it empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleInfo> _roles = new global::System.Collections.Generic.List<RoleInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleInfo> roles
        {
            get { return _roles; }
        }

        /// <summary>
        /// Each RoleInfo is encoded as a length-delimited sub-message inside field 1 of the outer
        /// message.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleInfo")]
        public class RoleInfo : global::ProtoBuf.IExtensible
        {
            public RoleInfo() {}

            private long _role_id;
            /// <summary>
            /// role_id is a 64-bit value sent as a plain varint; 0 is treated as unset and not
            /// written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }
            private string _role_name = "";
            /// <summary>
            /// An empty role_name is skipped, and the field starts as the empty string rather than
            /// null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string role_name
            {
                get { return _role_name; }
                set { _role_name = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _career;
            /// <summary>
            /// career is passed through as a raw integer; this type maps it to nothing.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int career
            {
                get { return _career; }
                set { _career = value; }
            }
            private int _vip;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int vip
            {
                get { return _vip; }
                set { _vip = value; }
            }
            private int _combat;
            /// <summary>
            /// Written as a varint, so a larger combat value costs more bytes: 300 takes two, while
            /// 0 takes none because it is omitted.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
