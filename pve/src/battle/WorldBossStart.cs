/*
 * Bundles five int settings in a protobuf-net message: member, escape_timeout, courage_up,
 * owner_damage and prepare_escape_time, under tags 1 to 5. Every field defaults to zero and is
 * left out when zero. The reader therefore receives zero for anything the sender did not set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossStart")]
    public class WorldBossStart : global::ProtoBuf.IExtensible
    {
        public WorldBossStart() {}

        private int _member;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member
        {
            get { return _member; }
            set { _member = value; }
        }
        private int _escape_timeout;
        /// <summary>
        /// This field and prepare_escape_time are two timing fields that travel independently. The
        /// class neither orders them nor fixes their unit.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"escape_timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int escape_timeout
        {
            get { return _escape_timeout; }
            set { _escape_timeout = value; }
        }
        private int _courage_up;
        /// <summary>
        /// Shares its name with courage_up in WorldBossCourageUpResponse, but the two are separate
        /// fields of separate messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"courage_up", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int courage_up
        {
            get { return _courage_up; }
            set { _courage_up = value; }
        }
        private int _owner_damage;
        /// <summary>
        /// An int, unlike the long damage fields in WorldBossClearing and WorldBossDamageSync, so
        /// totals above 2147483647 cannot be carried here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"owner_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int owner_damage
        {
            get { return _owner_damage; }
            set { _owner_damage = value; }
        }
        private int _prepare_escape_time;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"prepare_escape_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int prepare_escape_time
        {
            get { return _prepare_escape_time; }
            set { _prepare_escape_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
