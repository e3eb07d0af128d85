/*
 * Response message with a required reward_floor and an optional now_floor, both plain integers
 * written as varints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SamsaraFightResponse")]
    public class SamsaraFightResponse : global::ProtoBuf.IExtensible
    {
        private int _reward_floor;
        private int _now_floor;

		public SamsaraFightResponse() {}

        /// <summary>
        /// Required, so it is written even when 0, unlike now_floor.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reward_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        //奖励请求的floor
        public int reward_floor
        {
            get { return _reward_floor; }
            set { _reward_floor = value; }
        }

        /// <summary>
        /// Optional with default 0. A now_floor of 0 is dropped on write and restored as 0 on read,
        /// so a receiver sees 0 and "not sent" as the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"now_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        //当前波数
        public int now_floor
        {
            get { return _now_floor; }
            set { _now_floor = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
