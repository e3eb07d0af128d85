/*
 * Carries two integers, time at tag 1 and number at tag 2. No unit, range or relation between them
 * is checked here; both are stored exactly as set or read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterResourceResponse")]
    public class EnterResourceResponse : global::ProtoBuf.IExtensible
    {
        public EnterResourceResponse() {}

        /// <summary>
        /// TwosComplement is the plain varint form. A negative value is sign-extended and costs ten
        /// bytes, and 0 is skipped as the default.
        /// </summary>
        private int _time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// Same encoding as time. Because 0 is omitted, a reader sees an absent number as 0.
        /// </summary>
        private int _number;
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
