/*
 * A protobuf-net message with two optional integers, stamina and recover_time, both written as
 * varints under tags 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetStaminaResponse")]
    public class GetStaminaResponse : global::ProtoBuf.IExtensible
    {
        public GetStaminaResponse() {}

        private int _stamina;
        /// <summary>
        /// A stamina of 0 matches the declared default, so it is omitted when encoding and read
        /// back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stamina", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        private int _recover_time;
        /// <summary>
        /// recover_time is a plain int with no unit given here. Like stamina, it is left out when 0
        /// and defaults to 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recover_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int recover_time
        {
            get { return _recover_time; }
            set { _recover_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
