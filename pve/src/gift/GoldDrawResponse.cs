/*
 * Reply with two ints, gold on tag 1 and position on tag 2, both plain varints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoldDrawResponse")]
    public class GoldDrawResponse : global::ProtoBuf.IExtensible
    {
        public GoldDrawResponse() {}

        /// <summary>
        /// Both fields are skipped at 0, their DefaultValue; a gold of 150 goes out as 0x08 0x96
        /// 0x01, and a negative value would take ten bytes because the format has no zigzag step.
        /// </summary>
        private int _gold;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _position;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
