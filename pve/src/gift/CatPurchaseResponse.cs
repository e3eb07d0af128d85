/*
 * Reply to a CatPurchase holding one int, multiple, under protobuf tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CatPurchaseResponse")]
    public class CatPurchaseResponse : global::ProtoBuf.IExtensible
    {
        public CatPurchaseResponse() {}

        /// <summary>
        /// Varint-encoded without zigzag; 0 equals the DefaultValue and is not written, while a
        /// negative value would take ten bytes. A multiple of 3 is written as 0x08 0x03.
        /// </summary>
        private int _multiple;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"multiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int multiple
        {
            get { return _multiple; }
            set { _multiple = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
