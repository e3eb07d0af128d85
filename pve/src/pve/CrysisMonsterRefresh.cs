/*
 * A protobuf-net contract that carries a repeated list of nested MonsterInfo messages and the
 * current floor number. Each MonsterInfo has a long id, an int monster_id, a lib.Position
 * sub-message and an int group, and keeps its own extension object apart from the outer one. The
 * serializer fills the outer list in place and builds a new MonsterInfo for each entry it reads.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrysisMonsterRefresh")]
    public class CrysisMonsterRefresh : global::ProtoBuf.IExtensible
    {
        public CrysisMonsterRefresh() {}

        /// <summary>
        /// No setter, so callers clear or add to this list; each entry is written as its own
        /// length-prefixed sub-message in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MonsterInfo> _list = new global::System.Collections.Generic.List<MonsterInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MonsterInfo> list
        {
            get { return _list; }
        }
        /// <summary>
        /// Left out of the payload when zero, so floor zero and a missing floor read back the same.
        /// </summary>
        private int _now_floor;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"now_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int now_floor
        {
            get { return _now_floor; }
            set { _now_floor = value; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonsterInfo")]
        public class MonsterInfo : global::ProtoBuf.IExtensible
        {
            public MonsterInfo() {}

            /// <summary>
            /// Nothing in the class keeps id unique or ties it to monster_id; they are separate
            /// fields with separate tags.
            /// </summary>
            private long _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long id
            {
                get { return _id; }
                set { _id = value; }
            }
            private int _monster_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int monster_id
            {
                get { return _monster_id; }
                set { _monster_id = value; }
            }
            /// <summary>
            /// position starts null and is omitted while null, so a reader must check it before
            /// use.
            /// </summary>
            private lib.Position _position;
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
            /// <summary>
            /// Each nested entry keeps its own unknown fields, separate from the outer message's
            /// extension object.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
