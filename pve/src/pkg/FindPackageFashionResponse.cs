/*
 * Protobuf-net message returning a repeated list of nested Fashion entries at tag 1, each with an
 * item id, a level and a used flag. Each Fashion is encoded as a length-delimited submessage
 * inside the parent. The outer message and every entry keep separate extension holders for unknown
 * tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pkg

namespace pkg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindPackageFashionResponse")]
    public class FindPackageFashionResponse : global::ProtoBuf.IExtensible
    {
        public FindPackageFashionResponse() {}

        private readonly global::System.Collections.Generic.List<Fashion> _fashions = new global::System.Collections.Generic.List<Fashion>();
        /// <summary>
        /// The list is readonly and has no setter, so decoding appends to it. Merging a second
        /// payload into the same instance adds to the existing entries rather than replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"fashions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Fashion> fashions
        {
            get { return _fashions; }
        }

        /// <summary>
        /// Nested message type. Its tags 1 to 3 are numbered independently of the outer message's
        /// tag 1.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Fashion")]
        public class Fashion : global::ProtoBuf.IExtensible
        {
            public Fashion() {}

            private int _item_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int item_id
            {
                get { return _item_id; }
                set { _item_id = value; }
            }
            private int _level;
            /// <summary>
            /// level is skipped when 0, so an entry at level 0 and one with no level field decode
            /// the same way.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private bool _used;
            /// <summary>
            /// used is written only when true.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"used", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool used
            {
                get { return _used; }
                set { _used = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Outer holder, kept separate from each Fashion's own holder.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
