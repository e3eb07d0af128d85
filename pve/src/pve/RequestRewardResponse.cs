/*
 * Response message with a required star count, a repeated list of lib.Item, an optional single
 * extra item, and optional challenge, cost_time, map_id and drop_times integers. Each optional
 * member is omitted when it equals its declared default. For an absent field to read back
 * correctly, each backing field must therefore start at that same default.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestRewardResponse")]
    public class RequestRewardResponse : global::ProtoBuf.IExtensible
    {
        private int _star;
        private int _challenge;
        private int _cost_time;
        private int _map_id;

		public RequestRewardResponse() {}

        /// <summary>
        /// Never null. Repeated field 2 appends items in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<lib.Item> _list = new global::System.Collections.Generic.List<lib.Item>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.Item> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Starts null and has a null default. A response with no extra item writes no field 3, and
        /// extra is still null after reading.
        /// </summary>
        private lib.Item _extra;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"extra", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public lib.Item extra
        {
            get { return _extra; }
            set { _extra = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"challenge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int challenge
        {
            get { return _challenge; }
            set { _challenge = value; }
        }
        /// <summary>
        /// Optional with default 0; a cost_time of 0 is omitted and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cost_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cost_time
        {
            get { return _cost_time; }
            set { _cost_time = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        /// <summary>
        /// Initialised to 1 to match DefaultValue(1): a sender whose drop_times is 1 omits field 7,
        /// and the receiver's new instance already holds 1. Without this initialiser that case
        /// would read back as 0. A value of 0, which differs from the default, is written out
        /// explicitly.
        /// </summary>
        private int _drop_times = (int)1;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"drop_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)1)]
        public int drop_times
        {
            get { return _drop_times; }
            set { _drop_times = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
    
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
