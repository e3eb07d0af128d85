/*
 * Pairs a CultureType with an int rank in one protobuf-net message, both written as plain varints
 * at tags 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Culture")]
    public class Culture : global::ProtoBuf.IExtensible
    {
        public Culture() {}

        /// <summary>
        /// CultureType declares no named members, so values here are plain numbers cast to the
        /// enum.
        /// </summary>
        private CultureType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public CultureType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Zero is the default and is skipped on encode. With TwosComplement a negative rank costs
        /// ten bytes on the wire; for example, -1 becomes ten varint bytes.
        /// </summary>
        private int _rank;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
