/*
 * A protobuf-net message carrying one int, groupId, on field 1 as a plain varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContestRanking")]
    public class ContestRanking : global::ProtoBuf.IExtensible
    {
        public ContestRanking() {}

        /// <summary>
        /// A groupId of 0 is omitted, so it cannot be told apart from an absent field; a groupId of
        /// 5 encodes as 0x08 0x05.
        /// </summary>
        private int _groupId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
