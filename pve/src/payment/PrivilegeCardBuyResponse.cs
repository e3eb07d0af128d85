/*
 * Response with two optional 32-bit integers, card_id at tag 1 and day at tag 2, and an extension
 * object that keeps unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: payment

namespace payment
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrivilegeCardBuyResponse")]
    public class PrivilegeCardBuyResponse : global::ProtoBuf.IExtensible
    {
        public PrivilegeCardBuyResponse() {}

        private int _card_id;
        /// <summary>
        /// Both fields use TwosComplement, which is a plain varint: a small non-negative value such
        /// as 30 takes one byte, while a negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int card_id
        {
            get { return _card_id; }
            set { _card_id = value; }
        }
        private int _day;
        /// <summary>
        /// A day of 0 equals the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int day
        {
            get { return _day; }
            set { _day = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
