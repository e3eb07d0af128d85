/*
 * Protobuf message carrying one varint integer, power_lv, under tag 1, plus an extension store for
 * unknown tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneKeyPowerResponse")]
    public class OneKeyPowerResponse : global::ProtoBuf.IExtensible
    {
        public OneKeyPowerResponse() {}

        /// <summary>
        /// With DefaultValue 0, a power_lv of 0 is dropped on write, so the message body is empty
        /// unless unknown tags were kept, and it reads back as 0.
        /// </summary>
        private int _power_lv;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"power_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int power_lv
        {
            get { return _power_lv; }
            set { _power_lv = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
