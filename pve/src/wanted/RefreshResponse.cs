/*
 * Defines the reply to a refresh: a repeated list of nested Rival entries, each holding a role id,
 * nickname, career, vip, rank and level. The list is created once and exposed without a setter. On
 * reading, protobuf-net adds each decoded Rival to it in wire order, and callers fill it by adding
 * rather than replacing. Rival has its own tag numbers and extension object, so unknown fields
 * inside each entry survive a round trip independently of the outer message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: wanted

namespace wanted
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefreshResponse")]
    public class RefreshResponse : global::ProtoBuf.IExtensible
    {
        public RefreshResponse() {}

        /// <summary>
        /// The list is never null. Deserializing into an instance that already holds entries
        /// appends to them, so a reused instance needs clearing first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Rival> _list = new global::System.Collections.Generic.List<Rival>();
        /// <summary>
        /// There is no DefaultValue here, so an empty list writes nothing. Each Rival is written as
        /// its own length-delimited tag-1 entry, and three rivals give three tag-1 blocks.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Rival> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Rival's tags 1 to 6 are counted inside each entry's own block. They do not clash with
        /// the outer list's tag 1.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Rival")]
        public class Rival : global::ProtoBuf.IExtensible
        {
            public Rival() {}

            private long _role_id;
            /// <summary>
            /// The long role id uses the same varint form as an int. Ids above the int range fit
            /// and still cost at most ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }
            private string _nickname = "";
            /// <summary>
            /// A rival sent without tag 2 keeps the non-null string from the initializer.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }
            private int _career;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int career
            {
                get { return _career; }
                set { _career = value; }
            }
            private int _vip;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int vip
            {
                get { return _vip; }
                set { _vip = value; }
            }
            private int _rank;
            /// <summary>
            /// The rank is taken as sent. Nothing here orders the list by it, so entries stay in
            /// wire order.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            private int _level;
            /// <summary>
            /// The level defaults to 0 and is not written when 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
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
