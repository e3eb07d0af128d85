/*
 * Pairs a long role_id (field 1) with the int emotion_id (field 2). emotion_id sits under field 2
 * here, while PveMatchSendEmotion puts it under field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: chat

namespace chat
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PveMatchSendEmotionResponse")]
    public class PveMatchSendEmotionResponse : global::ProtoBuf.IExtensible
    {
        public PveMatchSendEmotionResponse() {}

        /// <summary>
        /// A role_id of 0 is omitted on write and reads back as 0.
        /// </summary>
        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Goes out under tag 10, so 12 encodes as 10 0C; copying it from the request keeps the
        /// value, but the field number changes.
        /// </summary>
        private int _emotion_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"emotion_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int emotion_id
        {
            get { return _emotion_id; }
            set { _emotion_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
