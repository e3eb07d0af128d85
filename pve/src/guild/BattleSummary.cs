/*
 * Combines two GuildSide records, team and rival, with one flat list of BattleMember entries
 * covering both guilds. The sides are nested messages and the members are repeated length-prefixed
 * items in tag 3, kept in wire order.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: guild

namespace guild
{
    /// <summary>
    /// The answer to joining the challenge and to both summaries: the two guilds and their members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleSummary")]
    public class BattleSummary : global::ProtoBuf.IExtensible
    {
        public BattleSummary() {}

        /// <summary>
        /// team and rival are nested messages with no initializer, so either one is null when its
        /// tag was absent; a reader must check before using its name or score.
        /// </summary>
        private GuildSide _team;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"team", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GuildSide team
        {
            get { return _team; }
            set { _team = value; }
        }
        private GuildSide _rival;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rival", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GuildSide rival
        {
            get { return _rival; }
            set { _rival = value; }
        }
        /// <summary>
        /// Members of both sides share this one readonly list, and each entry's rival flag is what
        /// separates them. Reading into an existing instance appends to the list rather than
        /// replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BattleMember> _members = new global::System.Collections.Generic.List<BattleMember>();
        [global::ProtoBuf.ProtoMember(3, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BattleMember> members
        {
            get { return _members; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
