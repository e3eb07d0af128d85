/*
 * Defines a protobuf-net request carrying a TrumpType at tag 1 and a diamond flag at tag 2. The
 * enum is written as a varint of its underlying value. The flag is left out when false, so a false
 * flag adds no bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: trump

namespace trump
{
    /// <summary>
    /// diamond: pay with diamonds.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImmitSoul")]
    public class ImmitSoul : global::ProtoBuf.IExtensible
    {
        public ImmitSoul() {}

        private TrumpType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TrumpType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// False is the default and goes unwritten, so a receiver reads a missing field 2 as false.
        /// </summary>
        private bool _diamond;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
