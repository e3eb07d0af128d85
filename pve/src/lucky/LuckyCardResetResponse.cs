/*
 * Protobuf-net message with a repeated LuckyCardInfo list at tag 1 and time and cost ints at tags
 * 2 and 3. It looks like LuckyCardEnterResponse without history, but the tags differ: time and
 * cost are 2 and 3 here but 3 and 4 there, so neither message can be read as the other.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: lucky

namespace lucky
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckyCardResetResponse")]
    public class LuckyCardResetResponse : global::ProtoBuf.IExtensible
    {
        public LuckyCardResetResponse() {}

        /// <summary>
        /// Readonly and never null; decoding into an existing instance appends to this list rather
        /// than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LuckyCardInfo> _cards = new global::System.Collections.Generic.List<LuckyCardInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LuckyCardInfo> cards
        {
            get { return _cards; }
        }
        private int _time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        private int _cost;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cost
        {
            get { return _cost; }
            set { _cost = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
