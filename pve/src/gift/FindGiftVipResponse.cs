/*
 * Reply holding a repeated list of nested VipInfo entries, each a pair of ints, days and state.
 * protobuf-net writes each entry as its own length-delimited tag 1 record in list order and reads
 * them back by appending.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindGiftVipResponse")]
    public class FindGiftVipResponse : global::ProtoBuf.IExtensible
    {
        public FindGiftVipResponse() {}

        /// <summary>
        /// Readonly and created with the object, so list is never null and has no setter;
        /// protobuf-net adds into this same instance, so deserializing onto an object that already
        /// has entries appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<VipInfo> _list = new global::System.Collections.Generic.List<VipInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<VipInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// days is the VIP level of the entry.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipInfo")]
        public class VipInfo : global::ProtoBuf.IExtensible
        {
            public VipInfo() {}

            private int _days;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int days
            {
                get { return _days; }
                set { _days = value; }
            }
            /// <summary>
            /// state is a plain varint under tag 2; 0 is its DefaultValue and is not written, so an
            /// entry with days 0 and state 0 serializes to an empty body yet still counts as one
            /// list element.
            /// </summary>
            private int _state;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int state
            {
                get { return _state; }
                set { _state = value; }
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
