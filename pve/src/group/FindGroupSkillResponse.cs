/*
 * Defines a protobuf-net message holding a repeated list of SkillInfo entries under field 1, each
 * a nested record of skill_id and level. The outer message and every entry keep separate stores
 * for unrecognised fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindGroupSkillResponse")]
    public class FindGroupSkillResponse : global::ProtoBuf.IExtensible
    {
        public FindGroupSkillResponse() {}

        /// <summary>
        /// Exposed without a setter and filled in place during decoding; zero entries leave it
        /// empty, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SkillInfo> _skills = new global::System.Collections.Generic.List<SkillInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SkillInfo> skills
        {
            get { return _skills; }
        }

        /// <summary>
        /// Element contract; its tags 1 and 2 are local to SkillInfo and do not clash with the
        /// outer field 1.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillInfo")]
        public class SkillInfo : global::ProtoBuf.IExtensible
        {
            public SkillInfo() {}

            /// <summary>
            /// Defaults to 0 and is dropped from the encoding at 0, so a skill_id of 0 reads the
            /// same as an absent one.
            /// </summary>
            private int _skill_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skill_id
            {
                get { return _skill_id; }
                set { _skill_id = value; }
            }
            /// <summary>
            /// Encoded as a varint, so negative values take ten bytes.
            /// </summary>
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
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
