/*
 * Returns two independent repeated fields: integer card ids under field 1 and BanquetsInfo records
 * under field 2. Each BanquetsInfo pairs a BanquetsType with a count, and the enum travels as its
 * integer. Both lists are readonly, never null and filled by appending during deserialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: card

namespace card
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindCardTempResponse")]
    public class FindCardTempResponse : global::ProtoBuf.IExtensible
    {
        public FindCardTempResponse() {}

        /// <summary>
        /// Written unpacked with one tag 08 per element, so [5, 7] becomes 08 05 08 07.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _card_ids = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"card_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> card_ids
        {
            get { return _card_ids; }
        }
        /// <summary>
        /// Each entry is a length-delimited nested message under tag 12 (field 2, wire type 2);
        /// entries keep their input order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BanquetsInfo> _banquets_list = new global::System.Collections.Generic.List<BanquetsInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"banquets_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BanquetsInfo> banquets_list
        {
            get { return _banquets_list; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BanquetsInfo")]
        public class BanquetsInfo : global::ProtoBuf.IExtensible
        {
            public BanquetsInfo() {}

            /// <summary>
            /// Carries no DefaultValue and starts at 0, which matches none of the BanquetsType
            /// names, so a record whose type was never set holds a value outside the enum.
            /// </summary>
            private BanquetsType _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public BanquetsType type
            {
                get { return _type; }
                set { _type = value; }
            }
            /// <summary>
            /// Zero is omitted on write and reads back as zero.
            /// </summary>
            private int _number;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int number
            {
                get { return _number; }
                set { _number = value; }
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
