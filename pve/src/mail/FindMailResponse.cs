/*
 * Response message carrying a repeated list of nested MailInfo records, each a flat set of
 * optional scalar fields under protobuf tags 1 to 5. The outer list is read-only and created along
 * with the object, so decoding appends into it, and callers add or clear items instead of
 * assigning a new list. The outer type and the nested type each keep unknown fields in their own
 * extension object, so a message that is read and written back keeps tags this class does not
 * declare.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: mail

namespace mail
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindMailResponse")]
    public class FindMailResponse : global::ProtoBuf.IExtensible
    {
        public FindMailResponse() {}

        /// <summary>
        /// Never null: an absent or empty list on the wire leaves it empty, and each element is
        /// encoded as its own length-prefixed MailInfo under tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MailInfo> _list = new global::System.Collections.Generic.List<MailInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MailInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Every field is optional, and a value equal to its DefaultValue is left out when writing.
        /// An id of 0, an empty title or a false attachment therefore cannot be told apart from an
        /// unset one after a round trip.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailInfo")]
        public class MailInfo : global::ProtoBuf.IExtensible
        {
            public MailInfo() {}

            private long _id;
            /// <summary>
            /// TwosComplement encodes as a plain varint, so a negative id costs ten bytes on the
            /// wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long id
            {
                get { return _id; }
                set { _id = value; }
            }
            private string _title = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string title
            {
                get { return _title; }
                set { _title = value; }
            }
            private int _state;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int state
            {
                get { return _state; }
                set { _state = value; }
            }
            private bool _attachment;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool attachment
            {
                get { return _attachment; }
                set { _attachment = value; }
            }
            private int _updatedAt;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"updatedAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int updatedAt
            {
                get { return _updatedAt; }
                set { _updatedAt = value; }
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
