/*
 * Protobuf message pairing a PositionType under tag 1 with an integer level under tag 2;
 * GildSummaryResponse carries a list of these.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    /// <summary>
    /// Gild level of one equipment slot.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GildInfo")]
    public class GildInfo : global::ProtoBuf.IExtensible
    {
        public GildInfo() {}

        private PositionType _position_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PositionType position_type
        {
            get { return _position_type; }
            set { _position_type = value; }
        }
        /// <summary>
        /// A level of 0 matches the DefaultValue and is not written, so a receiver sees 0 both for
        /// an unset level and for an explicit zero.
        /// </summary>
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Created by protobuf-net only when unknown tags arrive or a caller asks for it, so it
        /// stays null for messages that hold only known fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
