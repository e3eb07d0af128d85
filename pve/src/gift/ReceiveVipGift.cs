/*
 * Protobuf-net message carrying a single optional int level under tag 1, with unknown tags kept in
 * the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveVipGift")]
    public class ReceiveVipGift : global::ProtoBuf.IExtensible
    {
        public ReceiveVipGift() {}

        private int _level;
        /// <summary>
        /// Varint-encoded. A level of 0 equals the DefaultValue and is not written, so the receiver
        /// cannot tell it from an unset level.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
