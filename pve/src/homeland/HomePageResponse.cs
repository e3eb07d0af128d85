/*
 * Defines a protobuf contract describing one role's home: identity and progress ints (tags 1 to
 * 6), a repeated list of nested FieldInfo (tag 7), two chest timing ints, a repeated list of
 * nested OccupyInfo (tag 10) and a single optional OccupyInfo in own (tag 11). The same OccupyInfo
 * type serves both occupys and own, so code that handles one can handle the other. Every scalar is
 * optional and omitted at its default, so receivers see 0 or an empty string for anything the
 * sender left unset.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    /// <summary>
    /// own is the occupying owner, absent when nobody holds the home.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomePageResponse")]
    public class HomePageResponse : global::ProtoBuf.IExtensible
    {
        public HomePageResponse() {}

        /// <summary>
        /// A 64-bit varint, so ids beyond the int range still fit.
        /// </summary>
        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private string _nickname = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        /// <summary>
        /// career, level and exp are independent ints, and nothing here links level to exp, so a
        /// receiver gets whatever values the sender set.
        /// </summary>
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
        private int _exp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        /// <summary>
        /// This page-level status is a plain int. It is separate from FieldInfo.status and is not
        /// typed as HomePetStatus, so this type does not limit its values.
        /// </summary>
        private int _status;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Readonly and never null. Each FieldInfo arrives as its own tag-7 sub-message and is
        /// appended in wire order, so list order follows the sender's order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FieldInfo> _field_list = new global::System.Collections.Generic.List<FieldInfo>();
        [global::ProtoBuf.ProtoMember(7, Name=@"field_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FieldInfo> field_list
        {
            get { return _field_list; }
        }
        /// <summary>
        /// chest_time and chest_max_time are sent as two separate ints. Nothing here keeps
        /// chest_time within chest_max_time, so code comparing them has to handle either one being
        /// larger.
        /// </summary>
        private int _chest_time;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"chest_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chest_time
        {
            get { return _chest_time; }
            set { _chest_time = value; }
        }
        private int _chest_max_time;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"chest_max_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chest_max_time
        {
            get { return _chest_max_time; }
            set { _chest_max_time = value; }
        }
        /// <summary>
        /// This list is distinct from own. It may be empty while own is set, or the reverse,
        /// because the two members are written independently.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OccupyInfo> _occupys = new global::System.Collections.Generic.List<OccupyInfo>();
        [global::ProtoBuf.ProtoMember(10, Name=@"occupys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OccupyInfo> occupys
        {
            get { return _occupys; }
        }
        /// <summary>
        /// Unlike the list members, this reference starts null and stays null when tag 11 is
        /// missing from the payload, so readers must null-check it before reading name or time.
        /// Setting it to null omits the field when serializing.
        /// </summary>
        private OccupyInfo _own;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"own", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public OccupyInfo own
        {
            get { return _own; }
            set { _own = value; }
        }

        /// <summary>
        /// Nested contract for one entry of field_list, holding four optional ints. An entry with
        /// all four at 0 still yields a list element with an empty body.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FieldInfo")]
        public class FieldInfo : global::ProtoBuf.IExtensible
        {
            public FieldInfo() {}

            private int _field_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"field_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int field_id
            {
                get { return _field_id; }
                set { _field_id = value; }
            }
            /// <summary>
            /// This shares a name with the outer status member but is a separate field under tag 2
            /// of FieldInfo, so the two never overwrite each other.
            /// </summary>
            private int _status;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int status
            {
                get { return _status; }
                set { _status = value; }
            }
            /// <summary>
            /// seed_id and seed_at are separate ints. An entry with 0 in both is indistinguishable
            /// on the wire from one whose seed fields were never set.
            /// </summary>
            private int _seed_id;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"seed_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int seed_id
            {
                get { return _seed_id; }
                set { _seed_id = value; }
            }
            private int _seed_at;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"seed_at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int seed_at
            {
                get { return _seed_at; }
                set { _seed_at = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Nested contract reused by occupys and own. It carries a 64-bit role_id, a name and three
        /// ints, all optional and dropped at their defaults.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OccupyInfo")]
        public class OccupyInfo : global::ProtoBuf.IExtensible
        {
            public OccupyInfo() {}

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
            private int _level;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _career;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int career
            {
                get { return _career; }
                set { _career = value; }
            }
            /// <summary>
            /// time is a 32-bit int varint. A value of 0 is not written, so an entry with time 0
            /// reads back the same as one that sent no time.
            /// </summary>
            private int _time;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int time
            {
                get { return _time; }
                set { _time = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// The outer message's own store for undeclared fields, kept separate from the stores
        /// inside each FieldInfo and OccupyInfo.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
