/*
 * Message carrying a repeated list of MonsterInfo records and a required now_floor. Each
 * MonsterInfo has six required members: a 64-bit id, a monster_id, a lib.Position, a lib.Rotation,
 * a group and an hp_max. Decoding creates one MonsterInfo per field-1 record, in wire order, and
 * appends it to list. now_floor is set from field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SamsaraMonsterRefresh")]
    public class SamsaraMonsterRefresh : global::ProtoBuf.IExtensible
    {
        private int _now_floor;

		public SamsaraMonsterRefresh() {}

        /// <summary>
        /// Readonly and never null. A refresh with no monsters writes only now_floor.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SamsaraMonsterRefresh.MonsterInfo> _list = new global::System.Collections.Generic.List<SamsaraMonsterRefresh.MonsterInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        //怪物信息
        public global::System.Collections.Generic.List<SamsaraMonsterRefresh.MonsterInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Required, so it is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"now_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        //当前波数
        public int now_floor
        {
            get { return _now_floor; }
            set { _now_floor = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Nested record for one monster. Every member is required, so each one is written on every
        /// entry.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MonsterInfo")]
        public class MonsterInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Two identifiers sit side by side: the 64-bit id here and the int monster_id below.
            /// This class only carries them and ties no rule between them.
            /// </summary>
            private long _id;
            private int _monster_id;
            /// <summary>
            /// Position and rotation are nested messages of lib types. Their backing fields start
            /// null, and nothing in this class assigns them.
            /// </summary>
            private lib.Position _position;
            private lib.Rotation _rotation;
            private int _group;
            private int _hp_max;

			public MonsterInfo() {}

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long id
            {
                get { return _id; }
                set { _id = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int monster_id
            {
                get { return _monster_id; }
                set { _monster_id = value; }
            }
            /// <summary>
            /// Written as a length-delimited nested message under field 3, so its byte length is
            /// prefixed before its contents.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public lib.Position position
            {
                get { return _position; }
                set { _position = value; }
            }
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public lib.Rotation rotation
            {
                get { return _rotation; }
                set { _rotation = value; }
            }
            /// <summary>
            /// Carried as a plain varint like hp_max, so a negative group would take ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int group
            {
                get { return _group; }
                set { _group = value; }
            }
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"hp_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int hp_max
            {
                get { return _hp_max; }
                set { _hp_max = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
