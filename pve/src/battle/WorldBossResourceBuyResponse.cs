/*
 * Pairs a gift.ActivityType under tag 1 with an int value under tag 2 in a protobuf-net message,
 * so one reply names the type and its number together.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossResourceBuyResponse")]
    public class WorldBossResourceBuyResponse : global::ProtoBuf.IExtensible
    {
        public WorldBossResourceBuyResponse() {}

        private gift.ActivityType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public gift.ActivityType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _value;
        /// <summary>
        /// The property is named value, so inside its own setter the keyword value is what gets
        /// stored in _value, not this property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
