/*
 * Protobuf message pairing an ActivitySubject at tag 1 with an integer reward_id at tag 2, which
 * is the ActivityBannerClick layout plus that second field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityButtonClick")]
    public class ActivityButtonClick : global::ProtoBuf.IExtensible
    {
        public ActivityButtonClick() {}

        private ActivitySubject _subject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ActivitySubject subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        /// <summary>
        /// A reward_id of 0 is the default and is skipped, so such a message encodes to the same
        /// bytes as an ActivityBannerClick with the same subject.
        /// </summary>
        private int _reward_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_id
        {
            get { return _reward_id; }
            set { _reward_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
