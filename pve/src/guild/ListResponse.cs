/*
 * Returns a list of Activity entries, each with an id, its drop_ids, a fee and an applied flag.
 * Both lists are readonly and are filled by protobuf-net adding items in wire order, so they are
 * never null and read back empty when nothing was sent. Scalar fields equal to their defaults are
 * omitted, and a receiver sees those as 0 or false.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: guild

namespace guild
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ListResponse")]
    public class ListResponse : global::ProtoBuf.IExtensible
    {
        public ListResponse() {}

        /// <summary>
        /// Each Activity is written as its own length-prefixed tag 1 item; reading into an existing
        /// instance appends to this list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Activity> _activities = new global::System.Collections.Generic.List<Activity>();
        [global::ProtoBuf.ProtoMember(1, Name=@"activities", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Activity> activities
        {
            get { return _activities; }
        }

        /// <summary>
        /// drop_ids are the rewards' drop packets; fee is what applying costs, 0 when no apply is needed.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Activity")]
        public class Activity : global::ProtoBuf.IExtensible
        {
            public Activity() {}

            /// <summary>
            /// A varint in tag 1, omitted at 0.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }
            /// <summary>
            /// No IsPacked setting is given, so each id is written as its own tag 2 varint, in list
            /// order; an Activity without drops leaves the list empty, not null.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _drop_ids = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(2, Name=@"drop_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> drop_ids
            {
                get { return _drop_ids; }
            }
            /// <summary>
            /// A fee of 0 equals the default and is not written. For example, a fee of 50 sends tag
            /// 3 with 50, while a zero fee sends nothing.
            /// </summary>
            private int _fee;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int fee
            {
                get { return _fee; }
                set { _fee = value; }
            }
            /// <summary>
            /// False is the default and is left out, so only entries with applied set to true carry
            /// tag 4.
            /// </summary>
            private bool _applied;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"applied", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool applied
            {
                get { return _applied; }
                set { _applied = value; }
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
