/*
 * Protobuf-net message that bundles a repeated LuckyCardInfo list at tag 1, a repeated list of
 * nested HistoryInfo entries at tag 2, and two ints, time and cost. Both lists are readonly,
 * created with the instance and exposed without setters, so they are never null and protobuf-net
 * appends decoded entries to them. HistoryInfo pairs an int id with a name string and keeps its
 * own unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: lucky

namespace lucky
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckyCardEnterResponse")]
    public class LuckyCardEnterResponse : global::ProtoBuf.IExtensible
    {
        public LuckyCardEnterResponse() {}

        /// <summary>
        /// Each LuckyCardInfo is encoded as a nested message per element, and list order is kept on
        /// the wire, so the first element written is the first element read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LuckyCardInfo> _cards = new global::System.Collections.Generic.List<LuckyCardInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LuckyCardInfo> cards
        {
            get { return _cards; }
        }
        /// <summary>
        /// An empty history writes no tag-2 fields and reads back as an empty list, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HistoryInfo> _history = new global::System.Collections.Generic.List<HistoryInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"history", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HistoryInfo> history
        {
            get { return _history; }
        }
        /// <summary>
        /// time and cost are plain optional ints: a 0 in either is omitted and reads back as 0.
        /// </summary>
        private int _time;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        private int _cost;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cost
        {
            get { return _cost; }
            set { _cost = value; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HistoryInfo")]
        public class HistoryInfo : global::ProtoBuf.IExtensible
        {
            public HistoryInfo() {}

            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }
            /// <summary>
            /// Starts equal to its DefaultValue, so an unset name adds nothing to the serialized
            /// HistoryInfo.
            /// </summary>
            private string _name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string name
            {
                get { return _name; }
                set { _name = value; }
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
