/*
 * Response message holding a repeated list of Group records and a required sweep_free_times count.
 * Each Group has a required id and drop_level, a repeated ordinary_map_list and an optional single
 * elite_map; both of the last two use the Stars record. A Stars record carries map_id, star and
 * play_times as required integers, limit_add_times and challenge as optional integers, and three
 * optional star flags. Decoding nests three levels deep: the response, then each Group, then each
 * Stars inside it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SingleProcessResponse")]
    public class SingleProcessResponse : global::ProtoBuf.IExtensible
    {
        private int _sweep_free_times;

		public SingleProcessResponse() {}

        /// <summary>
        /// Readonly and never null. Groups are appended in wire order, so the list keeps the order
        /// the sender wrote them in.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SingleProcessResponse.Group> _list = new global::System.Collections.Generic.List<SingleProcessResponse.Group>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SingleProcessResponse.Group> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Required, so it is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sweep_free_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sweep_free_times
        {
            get { return _sweep_free_times; }
            set { _sweep_free_times = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Shared record type for both ordinary and elite maps. Nothing in it marks which kind an
        /// instance is; that comes only from the Group member holding it.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Stars")]
        public class Stars : global::ProtoBuf.IExtensible
        {
            private int _map_id;
            private int _star;
            private int _play_times;
            private int _limit_add_times;
            private int _challenge;
            private bool _star1;
            private bool _star2;
            private bool _star3;

			public Stars() {}

            /// <summary>
            /// The required trio, fields 1 to 3, is written on every Stars record, even when zero.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int map_id
            {
                get { return _map_id; }
                set { _map_id = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int star
            {
                get { return _star; }
                set { _star = value; }
            }
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"play_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int play_times
            {
                get { return _play_times; }
                set { _play_times = value; }
            }
            /// <summary>
            /// Optional with default 0. A Stars whose limit_add_times and challenge are both 0
            /// writes neither field, and a reader gets 0 for both from the zero-initialised backing
            /// fields.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"limit_add_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int limit_add_times
            {
                get { return _limit_add_times; }
                set { _limit_add_times = value; }
            }
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"challenge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int challenge
            {
                get { return _challenge; }
                set { _challenge = value; }
            }
            /// <summary>
            /// Only true flags are written. A record with just star2 set writes field 7 and skips 6
            /// and 8.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"star1", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool star1
            {
                get { return _star1; }
                set { _star1 = value; }
            }
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"star2", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool star2
            {
                get { return _star2; }
                set { _star2 = value; }
            }
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"star3", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool star3
            {
                get { return _star3; }
                set { _star3 = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// One group. Ordinary maps form a list, while the elite map is a single optional Stars
        /// that may be null.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Group")]
        public class Group : global::ProtoBuf.IExtensible
        {
            private int _id;
            /// <summary>
            /// Starts null and stays null after reading when field 3 is absent, so callers have to
            /// check it before use.
            /// </summary>
            private SingleProcessResponse.Stars _elite_map;
            private int _drop_level;

			public Group() {}

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Never null but possibly empty. Each ordinary Stars is appended in wire order.
            /// </summary>
            private readonly global::System.Collections.Generic.List<SingleProcessResponse.Stars> _ordinary_map_list = new global::System.Collections.Generic.List<SingleProcessResponse.Stars>();
            [global::ProtoBuf.ProtoMember(2, Name=@"ordinary_map_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<SingleProcessResponse.Stars> ordinary_map_list
            {
                get { return _ordinary_map_list; }
            }

            /// <summary>
            /// Default null, so a null elite_map writes no field 3. A non-null one is written as a
            /// nested Stars even if all its values are zero, because its required fields are always
            /// sent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"elite_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public SingleProcessResponse.Stars elite_map
            {
                get { return _elite_map; }
                set { _elite_map = value; }
            }

            /// <summary>
            /// Required, so it is written even when 0. It is field 4, after the optional elite_map.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"drop_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int drop_level
            {
                get { return _drop_level; }
                set { _drop_level = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Each Group and each Stars keeps its own unknown-field store.
            /// </summary>
            ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
