/*
 * Carries two optional int counters, limit_number as field 1 and hurt_number as field 2, each
 * written as a varint and omitted when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: challengelimit

namespace challengelimit
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterLimit")]
    public class EnterLimit : global::ProtoBuf.IExtensible
    {
        public EnterLimit() {}

        /// <summary>
        /// A limit_number of 2 encodes as 08 02; a negative value would take ten bytes.
        /// </summary>
        private int _limit_number;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"limit_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int limit_number
        {
            get { return _limit_number; }
            set { _limit_number = value; }
        }
        /// <summary>
        /// A hurt_number of 0 is never written and reads back as 0, so zero and absent cannot be
        /// told apart.
        /// </summary>
        private int _hurt_number;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hurt_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hurt_number
        {
            get { return _hurt_number; }
            set { _hurt_number = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
