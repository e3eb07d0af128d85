/*
 * Response message with two required integers, now_floor and max_floor, and five optional
 * integers. The optional ones default to zero, so a zero is never written and a missing field
 * reads back as zero. A receiver therefore cannot tell "sent as zero" from "not sent" for fields 3
 * to 7.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetSamsaraResponse")]
    public class GetSamsaraResponse : global::ProtoBuf.IExtensible
    {
        private int _now_floor;
        private int _max_floor;
        private int _challenge_times;
        private int _hp_percent;
        private int _stamina;
        private int _time;
        private int _interval_time;

		public GetSamsaraResponse() {}

        /// <summary>
        /// Required, so it is written even when 0, unlike fields 3 to 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"now_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        //当前层数
        public int now_floor
        {
            get { return _now_floor; }
            set { _now_floor = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"max_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        //自己的最大层数
        public int max_floor
        {
            get { return _max_floor; }
            set { _max_floor = value; }
        }
        /// <summary>
        /// Optional with default 0. When the value is 0 the field is left off the wire, and the
        /// reader's new instance already holds 0, so the value still round-trips.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"challenge_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        //挑战次数
        public int challenge_times
        {
            get { return _challenge_times; }
            set { _challenge_times = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hp_percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        //当前血量
        public int hp_percent
        {
            get { return _hp_percent; }
            set { _hp_percent = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        //当前体力
        public int stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        //体力恢复时间
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// Follows the same optional rule. For example, an interval_time of 0 is omitted and reads
        /// back as 0, while 30 is written after its tag as a single-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"interval_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int interval_time
        {
            get { return _interval_time; }
            set { _interval_time = value; }
        }
        /// <summary>
        /// Holds unknown fields read from the wire. It is created only when GetExtensionObject is
        /// called with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
