/*
 * Holds a boss page: a stamina count, two ranking lists with a matching own row for each, and the
 * timing pair time and interval_time. ranks pairs with self, and total_ranks pairs with
 * total_self; all four hold BossRankInfo messages. The two own rows are nested messages that can
 * each be missing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    /// <summary>
    /// time: -1 the event is over for today, 0 or more seconds until it opens (interval_time is then
    /// its length), below -1 minus the seconds it still runs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossPageResponse")]
    public class BossPageResponse : global::ProtoBuf.IExtensible
    {
        public BossPageResponse() {}

        /// <summary>
        /// An int varint; 0 equals the DefaultValue and is not written.
        /// </summary>
        private int _stamina;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        /// <summary>
        /// Fields 2 and 3 both hold BossRankInfo rows. The list a row lands in depends only on its
        /// field number, not on anything inside the row.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BossRankInfo> _ranks = new global::System.Collections.Generic.List<BossRankInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BossRankInfo> ranks
        {
            get { return _ranks; }
        }
        private readonly global::System.Collections.Generic.List<BossRankInfo> _total_ranks = new global::System.Collections.Generic.List<BossRankInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"total_ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BossRankInfo> total_ranks
        {
            get { return _total_ranks; }
        }
        /// <summary>
        /// Null when field 4 is absent. total_self in field 5 is set independently, so one can be
        /// present without the other.
        /// </summary>
        private BossRankInfo _self;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"self", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BossRankInfo self
        {
            get { return _self; }
            set { _self = value; }
        }
        private BossRankInfo _total_self;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_self", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BossRankInfo total_self
        {
            get { return _total_self; }
            set { _total_self = value; }
        }
        /// <summary>
        /// A signed int sent as a plain varint, so negative values always take ten bytes. For
        /// example, time 120 with interval_time 1800 means it opens in 120 seconds and lasts 1800,
        /// while time -300 means it runs for 300 more seconds. A time of 0 equals the DefaultValue,
        /// so it is not written and reads back as 0.
        /// </summary>
        private int _time;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// The summary gives this a meaning only when time is 0 or more. A value of 0 leaves field
        /// 7 off the wire.
        /// </summary>
        private int _interval_time;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"interval_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int interval_time
        {
            get { return _interval_time; }
            set { _interval_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
