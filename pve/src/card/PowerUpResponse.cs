/*
 * Returns three optional scalars: a long id, an int card_id and an int exp. The id and card_id
 * fields use the same numbers and types as in FindCardInfoResponse.CardInfo.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: card

namespace card
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PowerUpResponse")]
    public class PowerUpResponse : global::ProtoBuf.IExtensible
    {
        public PowerUpResponse() {}

        /// <summary>
        /// An id of 300 goes out as 08 AC 02; zero is not written at all.
        /// </summary>
        private long _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// card_id is an int while id is a long, so keep the two apart when copying values.
        /// </summary>
        private int _card_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int card_id
        {
            get { return _card_id; }
            set { _card_id = value; }
        }
        /// <summary>
        /// If field 3 occurs twice in the input, the later value replaces the earlier, as for any
        /// protobuf scalar.
        /// </summary>
        private int _exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
