/*
 * Protobuf message holding a single PositionType value under tag 1, encoded as a varint because of
 * TwosComplement.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Gild")]
    public class Gild : global::ProtoBuf.IExtensible
    {
        public Gild() {}

        /// <summary>
        /// No DefaultValue attribute is given, so when tag 1 is absent on read the field simply
        /// stays at default(PositionType).
        /// </summary>
        private PositionType _position_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PositionType position_type
        {
            get { return _position_type; }
            set { _position_type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
