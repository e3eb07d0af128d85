/*
 * Response message with a required now_floor and a repeated reward_list of SamsaraReward entries.
 * Each entry pairs a required floor number with its own repeated list of lib.Item. Reading builds
 * one SamsaraReward per field-2 record, in wire order, and fills that entry's items from its own
 * nested field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SamsaraAutoFightResponse")]
    public class SamsaraAutoFightResponse : global::ProtoBuf.IExtensible
    {
        private int _now_floor;

		public SamsaraAutoFightResponse() {}

        /// <summary>
        /// Required, so a now_floor of 0 is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"now_floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        //当前波
        public int now_floor
        {
            get { return _now_floor; }
            set { _now_floor = value; }
        }

        /// <summary>
        /// Readonly and never null. An empty reward list writes no field 2 at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SamsaraAutoFightResponse.SamsaraReward> _reward_list = new global::System.Collections.Generic.List<SamsaraAutoFightResponse.SamsaraReward>();
        [global::ProtoBuf.ProtoMember(2, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        //奖励列表
        public global::System.Collections.Generic.List<SamsaraAutoFightResponse.SamsaraReward> reward_list
        {
            get { return _reward_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The nested class uses field numbers 1 and 2 independently of the outer message, because
        /// each nested record is decoded in its own scope.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SamsaraReward")]
        public class SamsaraReward : global::ProtoBuf.IExtensible
        {
            private int _floor;

			public SamsaraReward() {}

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            //奖励surce_id,即波数
            public int floor
            {
                get { return _floor; }
                set { _floor = value; }
            }

            /// <summary>
            /// Items for this floor only. Each SamsaraReward owns a separate list, so items never
            /// mix between entries.
            /// </summary>
            private readonly global::System.Collections.Generic.List<lib.Item> _list = new global::System.Collections.Generic.List<lib.Item>();
            [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            //奖励列表
            public global::System.Collections.Generic.List<lib.Item> list
            {
                get { return _list; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
