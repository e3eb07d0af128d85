/*
 * Defines a protobuf contract holding a 64-bit target_id (tag 1), a repeated list of int pets (tag
 * 2) and an occupy flag (tag 3). The scalars are skipped on the wire at their defaults of 0 and
 * false, so a receiver cannot tell an unset target from target 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeOccupyAttack")]
    public class HomeOccupyAttack : global::ProtoBuf.IExtensible
    {
        public HomeOccupyAttack() {}

        private long _target_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long target_id
        {
            get { return _target_id; }
            set { _target_id = value; }
        }
        /// <summary>
        /// The list is readonly and created once, so it is never null and callers fill it with Add.
        /// Deserialization appends each incoming element, and each id is written as its own tag-2
        /// entry rather than packed.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _pets = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"pets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> pets
        {
            get { return _pets; }
        }
        private bool _occupy;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"occupy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool occupy
        {
            get { return _occupy; }
            set { _occupy = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
