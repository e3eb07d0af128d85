/*
 * Defines a protobuf-net reply holding a repeated list of nested Title messages at tag 1. Each
 * Title carries title_id at tag 1 and disable_time at tag 2 as signed varints. Because Title is
 * nested, outside code refers to it as ListResponse.Title.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: title

namespace title
{
    /// <summary>
    /// The titles the role holds, each with the time it runs out (0: never).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ListResponse")]
    public class ListResponse : global::ProtoBuf.IExtensible
    {
        public ListResponse() {}

        /// <summary>
        /// Readonly and created with the object, so list is never null. Deserialization appends
        /// each Title in wire order, and an empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Title> _list = new global::System.Collections.Generic.List<Title>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Title> list
        {
            get { return _list; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Title")]
        public class Title : global::ProtoBuf.IExtensible
        {
            public Title() {}

            private int _title_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int title_id
            {
                get { return _title_id; }
                set { _title_id = value; }
            }
            /// <summary>
            /// Left out when 0 because of DefaultValue, so a Title without expiry costs only its
            /// title_id field. For example, id 5 with disable_time 0 encodes as just the tag-1 key
            /// and the varint 5.
            /// </summary>
            private int _disable_time;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"disable_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int disable_time
            {
                get { return _disable_time; }
                set { _disable_time = value; }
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
