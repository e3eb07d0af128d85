/*
 * A protobuf-net message with a single optional integer, number, encoded as a varint under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindStaminaBuyResponse")]
    public class FindStaminaBuyResponse : global::ProtoBuf.IExtensible
    {
        public FindStaminaBuyResponse() {}

        private int _number;
        /// <summary>
        /// With DefaultValue 0, a number of 0 is not written, so an empty encoded message and one
        /// reporting 0 look the same to the reader.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
