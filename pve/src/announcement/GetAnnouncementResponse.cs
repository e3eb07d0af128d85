/*
 * Carries one optional text field, content, as protobuf field 1. A reader can decode the message
 * even when that field is absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: announcement

namespace announcement
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAnnouncementResponse")]
    public class GetAnnouncementResponse : global::ProtoBuf.IExtensible
    {
        public GetAnnouncementResponse() {}

        /// <summary>
        /// Starts at the same value that DefaultValue names, so an unchanged content is left off
        /// the wire, and a reader that gets no field 1 ends up with an equal value.
        /// </summary>
        private string _content = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
