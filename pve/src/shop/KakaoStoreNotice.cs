/*
 * Defines a protobuf message holding one optional int, timeout, under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: shop

namespace shop
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KakaoStoreNotice")]
    public class KakaoStoreNotice : global::ProtoBuf.IExtensible
    {
        public KakaoStoreNotice() {}

        private int _timeout;
        /// <summary>
        /// A timeout of 0 is omitted, leaving an empty payload. A timeout of 30 encodes as the two
        /// bytes 08 1E: key 0x08 for a tag-1 varint, followed by the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
