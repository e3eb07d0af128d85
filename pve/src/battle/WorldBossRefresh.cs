/*
 * Describes one boss as a protobuf-net message: a long id, an npc_id, a lib.Position, a group, and
 * current and maximum hp, under tags 1 to 6. Scalars default to zero and are dropped when zero.
 * The position is an embedded message that is left out when null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossRefresh")]
    public class WorldBossRefresh : global::ProtoBuf.IExtensible
    {
        public WorldBossRefresh() {}

        private long _id;
        /// <summary>
        /// A 64-bit value kept apart from the 32-bit npc_id in tag 2, so values past int range fit
        /// only here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _npc_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int npc_id
        {
            get { return _npc_id; }
            set { _npc_id = value; }
        }
        private lib.Position _position;
        /// <summary>
        /// Null when the sender omits it, so readers must check it before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public lib.Position position
        {
            get { return _position; }
            set { _position = value; }
        }
        private int _group;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int group
        {
            get { return _group; }
            set { _group = value; }
        }
        private int _hp;
        /// <summary>
        /// Nothing here ties hp to hp_max. A ratio such as hp 2500 over hp_max 10000, giving 25
        /// percent, must be computed by the reader, who must also guard against an hp_max of zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private int _hp_max;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hp_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hp_max
        {
            get { return _hp_max; }
            set { _hp_max = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
