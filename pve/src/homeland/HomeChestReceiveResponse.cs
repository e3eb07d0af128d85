/*
 * Defines HomeChestReceiveResponse, which carries a single int award under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeChestReceiveResponse")]
    public class HomeChestReceiveResponse : global::ProtoBuf.IExtensible
    {
        public HomeChestReceiveResponse() {}

        /// <summary>
        /// An award of 0 is not written, so an empty payload decodes to award 0. A negative award
        /// is written as a ten-byte two's-complement varint.
        /// </summary>
        private int _award;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int award
        {
            get { return _award; }
            set { _award = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
