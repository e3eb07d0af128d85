/*
 * Reply message with three fields: an int count at tag 1, a repeated lib.IdNumberVo at tag 2 and a
 * repeated string at tag 3. Tags fix the wire layout, so reordering the properties is harmless but
 * renumbering breaks older readers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: contact

namespace contact
{
    /// <summary>
    /// number: messenger friends invited so far (kakao_ids); list: reward tiers, int1 index, int2
    /// invitations needed, int3 1 once claimed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaKaoInvitationResponse")]
    public class KaKaoInvitationResponse : global::ProtoBuf.IExtensible
    {
        public KaKaoInvitationResponse() {}

        private int _number;
        /// <summary>
        /// Left out of the payload when 0, so a reader cannot tell an explicit 0 from an absent
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        /// <summary>
        /// Both lists are readonly and pre-built; merging a payload into an existing instance
        /// appends to them, so reusing one object for a second merge stacks the new entries after
        /// the old ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<lib.IdNumberVo> _list = new global::System.Collections.Generic.List<lib.IdNumberVo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.IdNumberVo> list
        {
            get { return _list; }
        }
        private readonly global::System.Collections.Generic.List<string> _kakao_ids = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name=@"kakao_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> kakao_ids
        {
            get { return _kakao_ids; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
