/*
 * Protobuf-net message returning a repeated list of nested TargetInfo messages under tag 1, each
 * with four int fields and its own lib.Item list. Both lists are getter-only and created with
 * their owners, so protobuf-net fills them by appending. Each level keeps its own extension
 * object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TargetListResponse")]
    public class TargetListResponse : global::ProtoBuf.IExtensible
    {
        public TargetListResponse() {}

        /// <summary>
        /// Never null. An empty list puts nothing on the wire, and decoding into an instance that
        /// already holds targets appends the new ones after them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TargetInfo> _list = new global::System.Collections.Generic.List<TargetInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TargetInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// A target: its text id (taking the target value), the value reached and its rewards.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TargetInfo")]
        public class TargetInfo : global::ProtoBuf.IExtensible
        {
            public TargetInfo() {}

            /// <summary>
            /// Tag 1 inside TargetInfo. Tag numbers are scoped per message, so this does not clash
            /// with the outer list's tag 1.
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
            /// Held as an int, not a string, so no text travels in the message. 0 is the default
            /// and is not written.
            /// </summary>
            private int _name;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int name
            {
                get { return _name; }
                set { _name = value; }
            }
            /// <summary>
            /// value and target are separate ints, and nothing here keeps value at or below target.
            /// A value of 3 with a target of 5 goes out as two varints under tags 3 and 4.
            /// </summary>
            private int _value;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int value
            {
                get { return _value; }
                set { _value = value; }
            }
            private int _target;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int target
            {
                get { return _target; }
                set { _target = value; }
            }
            /// <summary>
            /// Reward entries under tag 5. Like the outer list, it is readonly and filled by
            /// appending.
            /// </summary>
            private readonly global::System.Collections.Generic.List<lib.Item> _items = new global::System.Collections.Generic.List<lib.Item>();
            [global::ProtoBuf.ProtoMember(5, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<lib.Item> items
            {
                get { return _items; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// The outer message's own extension object, separate from the one each TargetInfo holds.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
