/*
 * Protobuf message carrying one ActivitySubject value at tag 1 and nothing else; ActivityShow and
 * ActivityButtonClick put their subject at the same tag.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityBannerClick")]
    public class ActivityBannerClick : global::ProtoBuf.IExtensible
    {
        public ActivityBannerClick() {}

        /// <summary>
        /// Declared with DataFormat.Default and no DefaultValue, so when tag 1 is missing the field
        /// keeps default(ActivitySubject).
        /// </summary>
        private ActivitySubject _subject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ActivitySubject subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
