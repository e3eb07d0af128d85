/*
 * Protobuf message holding two integers, a describe string, an ActivityButton at tag 4 and a
 * repeated list of nested RewardInfo entries at tag 5. Each RewardInfo has its own id, describe
 * text, ActivityButton, three integer counters and a repeated integer list, so a button value
 * exists both at the top level and in every entry. The nested class keeps its own tag numbers and
 * extension store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityShowResponse")]
    public class ActivityShowResponse : global::ProtoBuf.IExtensible
    {
        public ActivityShowResponse() {}

        /// <summary>
        /// start_time and end_time are skipped on write when 0 and read back as 0 when missing.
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
        /// <summary>
        /// Starts as the empty string, which is also the DefaultValue, so an empty describe is not
        /// written and an absent one reads back empty rather than null; the setter stores whatever
        /// it is given, including null.
        /// </summary>
        private string _describe = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string describe
        {
            get { return _describe; }
            set { _describe = value; }
        }
        /// <summary>
        /// ActivityButton has no member equal to 0, so a message without tag 4 leaves banner_button
        /// at 0, which is none of GO through VIEW.
        /// </summary>
        private ActivityButton _banner_button;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"banner_button", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActivityButton banner_button
        {
            get { return _banner_button; }
            set { _banner_button = value; }
        }
        /// <summary>
        /// Each RewardInfo is written as a separate length-prefixed tag 5 entry in list order;
        /// protobuf-net appends to this list when reading, so it is never null, and an empty list
        /// writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RewardInfo> _rewards = new global::System.Collections.Generic.List<RewardInfo>();
        [global::ProtoBuf.ProtoMember(5, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RewardInfo> rewards
        {
            get { return _rewards; }
        }

        /// <summary>
        /// reward_packet holds (quality, type, number) triples, one per item.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardInfo")]
        public class RewardInfo : global::ProtoBuf.IExtensible
        {
            public RewardInfo() {}

            /// <summary>
            /// id is omitted when 0, and the list may hold several entries with the same id, since
            /// nothing removes duplicates.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }
            private string _describe = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string describe
            {
                get { return _describe; }
                set { _describe = value; }
            }
            /// <summary>
            /// As with banner_button, a missing tag 3 leaves button at 0, which is not one of the
            /// named ActivityButton members.
            /// </summary>
            private ActivityButton _button;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"button", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ActivityButton button
            {
                get { return _button; }
                set { _button = value; }
            }
            /// <summary>
            /// number, button_number and button_number_2 are independent varint integers, each
            /// omitted when 0; for example number 5 with both button counts at 0 writes just tag 4,
            /// as bytes 20 05.
            /// </summary>
            private int _number;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int number
            {
                get { return _number; }
                set { _number = value; }
            }
            private int _button_number;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"button_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int button_number
            {
                get { return _button_number; }
                set { _button_number = value; }
            }
            private int _button_number_2;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"button_number_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int button_number_2
            {
                get { return _button_number_2; }
                set { _button_number_2 = value; }
            }
            /// <summary>
            /// No IsPacked is set, so each integer is written with its own tag 7 key; the three
            /// values 1, 2, 3 take six bytes, 38 01 38 02 38 03.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _reward_packet = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(7, Name=@"reward_packet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> reward_packet
            {
                get { return _reward_packet; }
            }
            /// <summary>
            /// Holds unknown tags met inside a single RewardInfo, kept apart from the outer
            /// message's store.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
