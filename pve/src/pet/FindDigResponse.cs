/*
 * Reports a float time, a list of DigInfo records and a can_receive flag at tags 1 to 3. Each
 * DigInfo is a nested message with a pet_id, quality, combat and state. Scalars equal to their
 * default (0, 0.0 or false) are left off the wire, so the reader sees the same defaults whether a
 * value was zero or missing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindDigResponse")]
    public class FindDigResponse : global::ProtoBuf.IExtensible
    {
        public FindDigResponse() {}

        /// <summary>
        /// FixedSize makes this a 32-bit fixed field: key 0x0D plus four bytes whatever the value,
        /// so 1.5f takes five bytes in all.
        /// </summary>
        private float _time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// Readonly list exposed by a getter only; each DigInfo is its own length-delimited entry
        /// under key 0x12, written in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DigInfo> _digs = new global::System.Collections.Generic.List<DigInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"digs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DigInfo> digs
        {
            get { return _digs; }
        }
        /// <summary>
        /// Tag 3 bool, written only when true.
        /// </summary>
        private bool _can_receive;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"can_receive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool can_receive
        {
            get { return _can_receive; }
            set { _can_receive = value; }
        }

        /// <summary>
        /// state is true while the pet is digging.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DigInfo")]
        public class DigInfo : global::ProtoBuf.IExtensible
        {
            public DigInfo() {}

            /// <summary>
            /// pet_id here is an int at tag 1, unlike the long pet_id in PetAttackTarget.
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
            /// quality and combat are varints at tags 2 and 3, each omitted when zero; a combat of
            /// 1000 needs two value bytes, 0xE8 0x07.
            /// </summary>
            private int _quality;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get { return _quality; }
                set { _quality = value; }
            }
            private int _combat;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int combat
            {
                get { return _combat; }
                set { _combat = value; }
            }
            /// <summary>
            /// Written at tag 4 only when true, so a false value is absent from the encoding.
            /// </summary>
            private bool _state;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool state
            {
                get { return _state; }
                set { _state = value; }
            }
            /// <summary>
            /// Per-entry unknown-field store, separate from the response's own.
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
