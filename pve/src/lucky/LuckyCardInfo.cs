/*
 * Protobuf-net message for one card, with three int fields (id, index and position) at tags 1 to
 * 3. Each is varint-encoded and omitted when zero. It is the element type of the cards lists in
 * LuckyCardEnterResponse and LuckyCardResetResponse.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: lucky

namespace lucky
{
    /// <summary>
    /// index is the card's content, position its place on the table.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckyCardInfo")]
    public class LuckyCardInfo : global::ProtoBuf.IExtensible
    {
        public LuckyCardInfo() {}

        /// <summary>
        /// A card whose id, index and position are all 0 serializes to an empty nested message, but
        /// it still counts as one element in a cards list.
        /// </summary>
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private int _position;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
