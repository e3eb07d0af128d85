/*
 * Protobuf-net message carrying a lib.ItemType under tag 1 and an int number under tag 2, both
 * optional, with unknown tags kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Contribute")]
    public class Contribute : global::ProtoBuf.IExtensible
    {
        public Contribute() {}

        /// <summary>
        /// An enum sent as a varint. Unlike number, it has no DefaultValue attribute.
        /// </summary>
        private lib.ItemType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public lib.ItemType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _number;
        /// <summary>
        /// No range check here: a negative number is accepted and takes ten bytes as a varint. A
        /// number of 0 is the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
