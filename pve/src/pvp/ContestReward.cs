/*
 * A protobuf-net message carrying one int, index, on field 1 as a plain varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContestReward")]
    public class ContestReward : global::ProtoBuf.IExtensible
    {
        public ContestReward() {}

        /// <summary>
        /// An index of 0 is not written, so an empty payload reads as index 0. No range is enforced
        /// here; index 2 encodes as 0x08 0x02.
        /// </summary>
        private int _index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
