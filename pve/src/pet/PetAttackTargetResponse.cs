/*
 * Holds two 64-bit ids, attack_id and target_id, in a protobuf-net message named
 * PetAttackTargetResponse. Both fields are optional, so a reader finds zero for any id the sender
 * left out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PetAttackTargetResponse")]
    public class PetAttackTargetResponse : global::ProtoBuf.IExtensible
    {
        public PetAttackTargetResponse() {}

        /// <summary>
        /// Tag 1 is a signed varint. A zero id is skipped on write because it equals the
        /// DefaultValue, and a negative id takes ten bytes.
        /// </summary>
        private long _attack_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attack_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long attack_id
        {
            get { return _attack_id; }
            set { _attack_id = value; }
        }
        private long _target_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long target_id
        {
            get { return _target_id; }
            set { _target_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lets protobuf-net keep unknown tags here so they are written back out on save.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
