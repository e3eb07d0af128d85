/*
 * Defines a protobuf-net message holding a repeated list of MemberInfo entries under field 1. Each
 * entry is a nested record with a 64-bit role_id at tag 1, role_name at tag 2, and five integers
 * (career, level, combat, position and contributions) at tags 3 to 7. The first five tags match
 * those of FindApplyResponse.ApplyInfo, but the two are separate types and share no code. Nothing
 * here orders the list or checks that role_id values are unique.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindMemberResponse")]
    public class FindMemberResponse : global::ProtoBuf.IExtensible
    {
        public FindMemberResponse() {}

        /// <summary>
        /// Allocated once and never reassigned; decoding appends entries, and an empty list
        /// produces no bytes for field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MemberInfo> _members = new global::System.Collections.Generic.List<MemberInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MemberInfo> members
        {
            get { return _members; }
        }

        /// <summary>
        /// All seven fields are optional: an entry decoded from an empty body has role_id 0, an
        /// empty role_name, and 0 for every integer.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemberInfo")]
        public class MemberInfo : global::ProtoBuf.IExtensible
        {
            public MemberInfo() {}

            /// <summary>
            /// Stored as a long, so ids beyond int range round-trip intact; 0 is omitted on
            /// encoding.
            /// </summary>
            private long _role_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }
            /// <summary>
            /// Starts as an empty string; the setter stores whatever it is given, with no checks.
            /// </summary>
            private string _role_name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string role_name
            {
                get { return _role_name; }
                set { _role_name = value; }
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
            private int _combat;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int combat
            {
                get { return _combat; }
                set { _combat = value; }
            }
            /// <summary>
            /// Like the other integers, position and contributions default to 0 and are skipped on
            /// the wire at 0, so a reader sees 0 for both a real 0 and a missing value.
            /// </summary>
            private int _position;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int position
            {
                get { return _position; }
                set { _position = value; }
            }
            private int _contributions;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"contributions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int contributions
            {
                get { return _contributions; }
                set { _contributions = value; }
            }
            /// <summary>
            /// Per-entry store for unknown fields, created only when protobuf-net asks for it with
            /// createIfMissing set to true.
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
