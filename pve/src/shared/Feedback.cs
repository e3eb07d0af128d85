/*
 * Message pairing a feedback kind, written as an enum varint at tag 1, with free text at tag 2
 * that is skipped while it is empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: shared

namespace shared
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Feedback")]
    public class Feedback : global::ProtoBuf.IExtensible
    {
        public Feedback() {}

        /// <summary>
        /// A fresh instance holds the enum's zero value until a kind is assigned.
        /// </summary>
        private FeedbackType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FeedbackType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The text is sent after key byte 0x12 as a length varint and then UTF-8 bytes, so a
        /// 200-byte text needs two length bytes.
        /// </summary>
        private string _content = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// Kind of feedback; starts at 1 (the UI's index plus one).
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"FeedbackType")]
        public enum FeedbackType
        {
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
