/*
 * Protobuf-net message with two ints: number at tag 1 and escape_time at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: potion

namespace potion
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UsePotionResponse")]
    public class UsePotionResponse : global::ProtoBuf.IExtensible
    {
        public UsePotionResponse() {}

        private int _number;
        /// <summary>
        /// Varint-encoded. 0 is the DefaultValue and is omitted, so a reply with number 0 carries
        /// no tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        private int _escape_time;
        /// <summary>
        /// The same rule applies here: escape_time 0 writes nothing, while escape_time 30 writes
        /// the bytes 0x10 0x1E.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"escape_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int escape_time
        {
            get { return _escape_time; }
            set { _escape_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown tags are preserved through this holder.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
