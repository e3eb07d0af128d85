/*
 * Request message with three optional fields: a 64-bit room_id, an ActivityType from gift, and a
 * floor number. Their defaults are zero, ActivityType.Default and zero, so a message holding only
 * those values serialises to nothing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SamsaraFight")]
    public class SamsaraFight : global::ProtoBuf.IExtensible
    {
        private long _room_id;
        private gift.ActivityType _type;
        private int _floor;

		public SamsaraFight() {}

        /// <summary>
        /// Written as a 64-bit varint. A room_id of 0 is omitted and reads back as 0; a negative id
        /// takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long room_id
        {
            get { return _room_id; }
            set { _room_id = value; }
        }
        /// <summary>
        /// As in GetSamsara, ActivityType.Default is left off the wire, and an absent field leaves
        /// the enum's zero-initialised value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(gift.ActivityType.Default)]
        //type: 和 ActivityType保持一致
        public gift.ActivityType type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// A floor of 0 is not sent, so a receiver cannot tell it apart from a message that never
        /// set floor.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        //闯关楼层
        public int floor
        {
            get { return _floor; }
            set { _floor = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
