/*
 * Protobuf message returning a PositionType under tag 1 and an integer new_level under tag 2, both
 * varint-encoded; it has the same layout as GildInfo, with tag 2 named new_level instead of level.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GildResponse")]
    public class GildResponse : global::ProtoBuf.IExtensible
    {
        public GildResponse() {}

        private PositionType _position_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PositionType position_type
        {
            get { return _position_type; }
            set { _position_type = value; }
        }
        /// <summary>
        /// Zero is the declared default, so a new_level of 0 is left off the wire and reads back as
        /// 0; negative values fit the int but take ten bytes.
        /// </summary>
        private int _new_level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"new_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int new_level
        {
            get { return _new_level; }
            set { _new_level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
