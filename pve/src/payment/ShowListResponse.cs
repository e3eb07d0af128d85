/*
 * Response carrying a repeated list of nested MoneyStatus records under tag 1, each holding an int
 * buy_id and an int days. The outer list is created with the object and has no setter, so decoding
 * appends entries and callers change it in place. The outer type and the nested type each keep
 * their own extension object for unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: payment

namespace payment
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShowListResponse")]
    public class ShowListResponse : global::ProtoBuf.IExtensible
    {
        public ShowListResponse() {}

        /// <summary>
        /// Never null: with no entries on the wire it stays empty, and each record is written as a
        /// separate length-prefixed tag-1 element.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MoneyStatus> _money_status = new global::System.Collections.Generic.List<MoneyStatus>();
        [global::ProtoBuf.ProtoMember(1, Name=@"money_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MoneyStatus> money_status
        {
            get { return _money_status; }
        }

        /// <summary>
        /// Both fields default to 0 and are omitted at that value. A record with buy_id 0 and days
        /// 0 encodes as an empty message but still counts as a list entry.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MoneyStatus")]
        public class MoneyStatus : global::ProtoBuf.IExtensible
        {
            public MoneyStatus() {}

            private int _buy_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int buy_id
            {
                get { return _buy_id; }
                set { _buy_id = value; }
            }
            private int _days;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int days
            {
                get { return _days; }
                set { _days = value; }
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
