/*
 * A protobuf-net message with one int, second, on field 1, sent as a plain varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContestMatchResponse")]
    public class ContestMatchResponse : global::ProtoBuf.IExtensible
    {
        public ContestMatchResponse() {}

        /// <summary>
        /// A value of 0 is not written. For example, 30 encodes as 0x08 0x1E, while a negative
        /// value would need ten bytes.
        /// </summary>
        private int _second;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int second
        {
            get { return _second; }
            set { _second = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
