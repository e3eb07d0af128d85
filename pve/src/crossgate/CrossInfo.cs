using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: crossgate

namespace crossgate
{
    /// <summary>
    /// The player's state in the gate challenge, handed whole to the challenge screen: the gate to
    /// attack next and the resets left.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrossInfo")]
    public class CrossInfo : global::ProtoBuf.IExtensible
    {
        public CrossInfo() {}

        private int _gate;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gate
        {
            get { return _gate; }
            set { _gate = value; }
        }
        private int _reset_number;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reset_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reset_number
        {
            get { return _reset_number; }
            set { _reset_number = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
