/*
 * Reply with three optional ints, days, sign_days and month, on tags 1 to 3, each written as a
 * plain varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindSignResponse")]
    public class FindSignResponse : global::ProtoBuf.IExtensible
    {
        public FindSignResponse() {}

        /// <summary>
        /// Each of the three is left off the wire when it is 0, its DefaultValue; a reader fills a
        /// missing one with 0, so a month of 0 and an absent month look the same.
        /// </summary>
        private int _days;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int days
        {
            get { return _days; }
            set { _days = value; }
        }
        /// <summary>
        /// sign_days is a separate field from days with its own tag 2, key byte 0x10; a value of 12
        /// is written as 0x10 0x0C.
        /// </summary>
        private int _sign_days;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sign_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sign_days
        {
            get { return _sign_days; }
            set { _sign_days = value; }
        }
        private int _month;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int month
        {
            get { return _month; }
            set { _month = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
