/*
 * Returns the reward outcome of a match: one RewardRole entry per player and two lists of int ids.
 * All three lists are read-only properties created with the message, so callers fill them with Add
 * instead of replacing them. protobuf-net appends decoded items to whatever the lists already
 * hold. Each RewardRole is written as its own length-delimited submessage under field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    /// <summary>
    /// current and first hold drop ids: this clear's drops and the first-clear drops.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchRequestRewardResponse")]
    public class MatchRequestRewardResponse : global::ProtoBuf.IExtensible
    {
        public MatchRequestRewardResponse() {}

        /// <summary>
        /// Repeated field 1 is not packed, so each role is a separately tagged entry. An empty list
        /// writes nothing, and decoding into an instance that already has entries adds to them
        /// rather than clearing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RewardRole> _roles = new global::System.Collections.Generic.List<RewardRole>();
        [global::ProtoBuf.ProtoMember(1, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RewardRole> roles
        {
            get { return _roles; }
        }
        /// <summary>
        /// TwosComplement without packing puts one key per element, so ids 7 and 9 are written as
        /// 10 07 10 09.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _current = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"current", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> current
        {
            get { return _current; }
        }
        /// <summary>
        /// Uses the same unpacked varint layout with key byte 0x18 for each element, and order is
        /// kept as added.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _first = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"first", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> first
        {
            get { return _first; }
        }

        /// <summary>
        /// Nested contract for one player's row in the reward result. It keeps its own extension
        /// object, separate from the outer message's.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardRole")]
        public class RewardRole : global::ProtoBuf.IExtensible
        {
            public RewardRole() {}

            /// <summary>
            /// A long, so ids above 2147483647 fit; as with every scalar here, 0 is the default and
            /// is not written.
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
            /// Starts as an empty string rather than null to match its DefaultValue, so an empty
            /// name is not sent and a reader gets an empty string back.
            /// </summary>
            private string _nickname = "";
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
            /// <summary>
            /// A long varint; 1,000,000 takes three bytes on the wire, while a negative value would
            /// take ten.
            /// </summary>
            private long _damage;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long damage
            {
                get { return _damage; }
                set { _damage = value; }
            }
            /// <summary>
            /// Written as varint 1 only when true; false is the default and is omitted.
            /// </summary>
            private bool _friend;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool friend
            {
                get { return _friend; }
                set { _friend = value; }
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
