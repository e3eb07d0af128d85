/*
 * General-purpose protobuf-net holder for three int values at tags 1 to 3. Each is varint-encoded
 * and omitted when zero, and the class gives none of them a meaning of its own.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: lib

namespace lib
{
    /// <summary>
    /// Three plain numbers; a task condition reads int1 as its kind and int2, int3 as its counts.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IdNumberVo")]
    public class IdNumberVo : global::ProtoBuf.IExtensible
    {
        public IdNumberVo() {}

        /// <summary>
        /// When all three fields are zero the message serializes to zero bytes, so an all-default
        /// IdNumberVo looks the same on the wire as an empty message.
        /// </summary>
        private int _int1;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"int1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int int1
        {
            get { return _int1; }
            set { _int1 = value; }
        }
        private int _int2;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"int2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int int2
        {
            get { return _int2; }
            set { _int2 = value; }
        }
        /// <summary>
        /// Negative values are accepted but cost ten bytes each as TwosComplement varints; for
        /// example, int3 = -1 is written as one tag byte plus ten bytes.
        /// </summary>
        private int _int3;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"int3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int int3
        {
            get { return _int3; }
            set { _int3 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
