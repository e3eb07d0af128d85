/*
 * Returns a repeated int add_list together with true_num and next_number as a protobuf-net
 * message. The list belongs to the message and is filled in place. The two counts are plain ints
 * that vanish from the encoding when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: card

namespace card
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BanquetsResponse")]
    public class BanquetsResponse : global::ProtoBuf.IExtensible
    {
        public BanquetsResponse() {}

        private readonly global::System.Collections.Generic.List<int> _add_list = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Written unpacked, with one tag and one varint per element under TwosComplement, so each
        /// negative entry costs ten bytes. For example, the three entries 5, 7 and 9 encode as six
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"add_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> add_list
        {
            get { return _add_list; }
        }
        private int _true_num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"true_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int true_num
        {
            get { return _true_num; }
            set { _true_num = value; }
        }
        private int _next_number;
        /// <summary>
        /// Independent of the length of add_list, and nothing here links the two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"next_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int next_number
        {
            get { return _next_number; }
            set { _next_number = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
