/*
 * Returns a snapshot in four independent lists at tags 1 to 4: PetInfo records, DefendInfo
 * records, DiligenceInfo pairs and GroupSkillInfo pairs. The code does not link the lists: a
 * pet_id in pet_list and a petId in defends are just ints, and nothing checks that they match or
 * that any list is non-empty. Each element is a nested protobuf-net message written as its own
 * length-delimited record. Every scalar inside follows the skip-when-default rule, so zeros and
 * falses never appear on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindPetInfoResponse")]
    public class FindPetInfoResponse : global::ProtoBuf.IExtensible
    {
        public FindPetInfoResponse() {}

        /// <summary>
        /// Getter-only readonly list; encoding walks it in order, writing each PetInfo under key
        /// 0x0A, and decoding appends, so order is preserved both ways.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PetInfo> _pet_list = new global::System.Collections.Generic.List<PetInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"pet_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PetInfo> pet_list
        {
            get { return _pet_list; }
        }
        /// <summary>
        /// Tag 2, key 0x12; DefendInfo names its pet field petId, not pet_id, and that spelling is
        /// also its wire name.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DefendInfo> _defends = new global::System.Collections.Generic.List<DefendInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"defends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DefendInfo> defends
        {
            get { return _defends; }
        }
        /// <summary>
        /// Tag 3; each entry is a type and level pair, and nothing here stops two entries from
        /// sharing a type.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DiligenceInfo> _diligence = new global::System.Collections.Generic.List<DiligenceInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"diligence", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DiligenceInfo> diligence
        {
            get { return _diligence; }
        }
        /// <summary>
        /// Tag 4, key 0x22; holds skill_id and level pairs, kept in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GroupSkillInfo> _group_skills = new global::System.Collections.Generic.List<GroupSkillInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"group_skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GroupSkillInfo> group_skills
        {
            get { return _group_skills; }
        }

        /// <summary>
        /// rank is the pet level and level the experience within it.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PetInfo")]
        public class PetInfo : global::ProtoBuf.IExtensible
        {
            public PetInfo() {}

            /// <summary>
            /// Int at tag 1; unlike PetAttackTarget's long pet_id, values beyond the 32-bit range
            /// cannot be held here.
            /// </summary>
            private int _pet_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int pet_id
            {
                get { return _pet_id; }
                set { _pet_id = value; }
            }
            /// <summary>
            /// fight_state is an int rather than a bool, so more than two states can be sent; 0 is
            /// the default and is omitted.
            /// </summary>
            private int _fight_state;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fight_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int fight_state
            {
                get { return _fight_state; }
                set { _fight_state = value; }
            }
            /// <summary>
            /// defend_state and follow are booleans at tags 3 and 4, each written as a single 0x01
            /// byte after its key when true and not at all when false.
            /// </summary>
            private bool _defend_state;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"defend_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool defend_state
            {
                get { return _defend_state; }
                set { _defend_state = value; }
            }
            private bool _follow;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"follow", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool follow
            {
                get { return _follow; }
                set { _follow = value; }
            }
            /// <summary>
            /// quality, rate and combat occupy tags 5 to 7 as varints; a negative value under
            /// TwosComplement takes ten bytes, while 0 to 127 takes one.
            /// </summary>
            private int _quality;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get { return _quality; }
                set { _quality = value; }
            }
            private int _rate;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rate
            {
                get { return _rate; }
                set { _rate = value; }
            }
            private int _combat;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int combat
            {
                get { return _combat; }
                set { _combat = value; }
            }
            /// <summary>
            /// Bool at tag 8, encoded the same way as follow.
            /// </summary>
            private bool _spirit;
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"spirit", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool spirit
            {
                get { return _spirit; }
                set { _spirit = value; }
            }
            /// <summary>
            /// rank and level are separate varints at tags 9 and 10; nothing here checks one
            /// against the other, so any pairing of values is accepted.
            /// </summary>
            private int _rank;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            /// <summary>
            /// Tag 11 is the only field numbered above 10 here, yet its key is still one byte,
            /// 0x5A, since one-byte keys cover tags up to 15. Each lib.Item is a nested
            /// length-delimited record.
            /// </summary>
            private readonly global::System.Collections.Generic.List<lib.Item> _equip_list = new global::System.Collections.Generic.List<lib.Item>();
            [global::ProtoBuf.ProtoMember(11, Name=@"equip_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<lib.Item> equip_list
            {
                get { return _equip_list; }
            }
            /// <summary>
            /// Fields inside each PetInfo that this class has no member for are kept per entry, so
            /// they survive a decode and re-encode.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Ties a page number to a petId and a quality, all ints at tags 1 to 3 and all skipped
        /// when zero, so page 0 cannot be told apart from a missing page.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DefendInfo")]
        public class DefendInfo : global::ProtoBuf.IExtensible
        {
            public DefendInfo() {}

            private int _page;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int page
            {
                get { return _page; }
                set { _page = value; }
            }
            /// <summary>
            /// The camel-case name is also the wire name passed to ProtoMember. Renaming the
            /// property alone leaves the binary encoding unchanged, since protobuf-net matches
            /// fields by tag number 2.
            /// </summary>
            private int _petId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"petId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int petId
            {
                get { return _petId; }
                set { _petId = value; }
            }
            /// <summary>
            /// This quality sits beside PetInfo.quality as a separate field, and nothing here keeps
            /// the two in step.
            /// </summary>
            private int _quality;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get { return _quality; }
                set { _quality = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Type and level pair, both int varints skipped when zero, so an entry with type 0 and
        /// level 0 encodes as an empty record: 0x1A 0x00 in the diligence list.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DiligenceInfo")]
        public class DiligenceInfo : global::ProtoBuf.IExtensible
        {
            public DiligenceInfo() {}

            private int _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

        /// <summary>
        /// skill_id and level at tags 1 and 2; level shares its name with PetInfo.level and
        /// DiligenceInfo.level, but each lives in its own message.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GroupSkillInfo")]
        public class GroupSkillInfo : global::ProtoBuf.IExtensible
        {
            public GroupSkillInfo() {}

            /// <summary>
            /// A skill_id of 300 encodes as 0x08 0xAC 0x02, three bytes.
            /// </summary>
            private int _skill_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skill_id
            {
                get { return _skill_id; }
                set { _skill_id = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// <summary>
        /// Unknown-field store for the response itself, separate from the stores inside each nested
        /// record.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
