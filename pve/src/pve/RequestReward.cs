/*
 * Message pairing optional summary integers (star, hp_retio, combo, target_number) and three
 * optional star flags with a repeated stream of AttackStream records. Each AttackStream holds five
 * required integers. Every optional scalar defaults to zero or false, so those values are skipped
 * on write and restored from the reader's initial state. Field numbers run from 1 to 8 with stream
 * at 4, so stream's backing list is declared first but serialised between combo and target_number.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestReward")]
    public class RequestReward : global::ProtoBuf.IExtensible
    {
        private int _star;
        private int _hp_retio;
        private int _combo;
        private int _target_number;
        private bool _star1;
        private bool _star2;
        private bool _star3;

		public RequestReward() {}

        /// <summary>
        /// Readonly list created with the object, so stream is never null. Decoding adds one
        /// AttackStream per field-4 record, appending to whatever the list already holds if the
        /// same instance is read into again.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RequestReward.AttackStream> _stream = new global::System.Collections.Generic.List<RequestReward.AttackStream>();
        /// <summary>
        /// Default 0, so a star of 0 is not written and the reader sees 0 from the zero-initialised
        /// field. A star of 3 is written as the field-1 tag followed by the varint 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }
        /// <summary>
        /// Same optional rule. hp_retio is carried as a raw integer; this class applies no scaling
        /// to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hp_retio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hp_retio
        {
            get { return _hp_retio; }
            set { _hp_retio = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"combo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int combo
        {
            get { return _combo; }
            set { _combo = value; }
        }
        [global::ProtoBuf.ProtoMember(4, Name=@"stream", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RequestReward.AttackStream> stream
        {
            get { return _stream; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"target_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int target_number
        {
            get { return _target_number; }
            set { _target_number = value; }
        }
        /// <summary>
        /// Bool flags with default false. Only true values reach the wire, each as a one-byte
        /// varint 1 after its tag, so a record with just star2 set writes field 7 alone.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"star1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool star1
        {
            get { return _star1; }
            set { _star1 = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"star2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool star2
        {
            get { return _star2; }
            set { _star2 = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"star3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool star3
        {
            get { return _star3; }
            set { _star3 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Nested contract for one entry of stream. All five fields are required, so each entry is
        /// always written with all five values, zeros included.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AttackStream")]
        public class AttackStream : global::ProtoBuf.IExtensible
        {
            private int _pet_id;
            private int _attacker_attack;
            private int _monster_id;
            private int _defenser_defense;
            private int _damage;

			public AttackStream() {}

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int pet_id
            {
                get { return _pet_id; }
                set { _pet_id = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attacker_attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            //攻击者的攻击力
            public int attacker_attack
            {
                get { return _attacker_attack; }
                set { _attacker_attack = value; }
            }
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            
            public int monster_id
            {
                get { return _monster_id; }
                set { _monster_id = value; }
            }
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"defenser_defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            //被攻击者的防御力
            public int defenser_defense
            {
                get { return _defenser_defense; }
                set { _defenser_defense = value; }
            }
            /// <summary>
            /// The class does not derive damage from attacker_attack and defenser_defense; it holds
            /// whatever value the sender set.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            //伤害
            public int damage
            {
                get { return _damage; }
                set { _damage = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Each AttackStream keeps its own unknown-field store, separate from the outer
            /// message's.
            /// </summary>
            ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
