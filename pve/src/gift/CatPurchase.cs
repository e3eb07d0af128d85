/*
 * Request message carrying only which CatType is being bought, serialized by protobuf-net under
 * tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CatPurchase")]
    public class CatPurchase : global::ProtoBuf.IExtensible
    {
        public CatPurchase() {}

        /// <summary>
        /// Starts at 0, which names neither GOLD nor PET, so a sender has to set one of them for
        /// the message to name a kind.
        /// </summary>
        private CatType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public CatType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
