/*
 * A protobuf-net contract describing one role's public profile, with eleven tagged fields that the
 * serializer reads and writes directly through the properties. Each scalar field except the
 * relation level carries a DefaultValue attribute matching its initial value, so a field left at
 * that value is skipped on the wire and restored to the same value when absent. The equipment list
 * is the only repeated field and is filled in place on reading. Fields that arrive with tags this
 * class lacks are kept in the extension object and written back out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    /// <summary>
    /// A role's profile: relation to the local role, name, level, career, VIP, power, guild, worn title and wing, worn equipment (item ids by slot).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProfileInfoResponse")]
    public class ProfileInfoResponse : global::ProtoBuf.IExtensible
    {
        public ProfileInfoResponse() {}

        /// <summary>
        /// The only scalar here without a DefaultValue attribute; a new instance holds the enum's
        /// zero value until the property is set.
        /// </summary>
        private contact.RelationLevel _friend_relation_level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friend_relation_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public contact.RelationLevel friend_relation_level
        {
            get { return _friend_relation_level; }
            set { _friend_relation_level = value; }
        }
        private long _role_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Strings start as the empty string, which matches the declared default, so an unset name
        /// is not sent and reads back as empty rather than null.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Level, career, VIP level, combat power, title id and wing id are all varint encoded, and
        /// a negative int would take ten bytes on the wire.
        /// </summary>
        private int _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _career;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }
        private int _vip_level;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vip_level
        {
            get { return _vip_level; }
            set { _vip_level = value; }
        }
        private int _combat_power;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"combat_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int combat_power
        {
            get { return _combat_power; }
            set { _combat_power = value; }
        }
        private string _guild_name = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guild_name
        {
            get { return _guild_name; }
            set { _guild_name = value; }
        }
        private int _title_id;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int title_id
        {
            get { return _title_id; }
            set { _title_id = value; }
        }
        private int _wing_id;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"wing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int wing_id
        {
            get { return _wing_id; }
            set { _wing_id = value; }
        }
        /// <summary>
        /// The list is created once and exposed without a setter, so callers change it only through
        /// Add, Clear and similar calls, and deserialization appends each element to this same
        /// list. No packing is requested, so each id is written as its own tagged varint, in list
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _equipments = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(11, Name=@"equipments", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> equipments
        {
            get { return _equipments; }
        }
        /// <summary>
        /// Holds fields read from the wire that have no matching member; the interface method below
        /// creates it only when asked with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
