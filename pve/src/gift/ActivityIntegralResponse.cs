/*
 * Protobuf message returning two integers, start_time at tag 1 and end_time at tag 2, the same
 * leading layout as ActivityShowResponse.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityIntegralResponse")]
    public class ActivityIntegralResponse : global::ProtoBuf.IExtensible
    {
        public ActivityIntegralResponse() {}

        /// <summary>
        /// A value of 0 is not written and an absent field reads back as 0, so 0 also means not
        /// provided; each field is capped at 2147483647, and a negative value costs ten bytes on
        /// the wire.
        /// </summary>
        private int _start_time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start_time
        {
            get { return _start_time; }
            set { _start_time = value; }
        }
        private int _end_time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
