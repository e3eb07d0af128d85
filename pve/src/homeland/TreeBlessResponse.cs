/*
 * Protobuf-net message with two int fields, bless at tag 1 and level at tag 2. Both are
 * varint-encoded and left out of the output when they are zero. Unknown tags read from the wire
 * are kept in the extension slot instead of being dropped.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    /// <summary>
    /// The blessed tree's blessings and level after the blessing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TreeBlessResponse")]
    public class TreeBlessResponse : global::ProtoBuf.IExtensible
    {
        public TreeBlessResponse() {}

        private int _bless;
        /// <summary>
        /// A negative value is still accepted, but as a TwosComplement varint it takes ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bless", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bless
        {
            get { return _bless; }
            set { _bless = value; }
        }
        private int _level;
        /// <summary>
        /// Fields are matched on the wire by tag number, not by property name, so renaming level
        /// changes nothing, but changing the 2 would break data that is already encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
