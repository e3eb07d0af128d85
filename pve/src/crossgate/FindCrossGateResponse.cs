/*
 * Reply message holding one nested CrossInfo at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: crossgate

namespace crossgate
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindCrossGateResponse")]
    public class FindCrossGateResponse : global::ProtoBuf.IExtensible
    {
        public FindCrossGateResponse() {}

        /// <summary>
        /// Has no initializer and no DefaultValue, so it stays null when the sender omits field 1;
        /// callers need a null check before use.
        /// </summary>
        private CrossInfo _cross_info;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cross_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CrossInfo cross_info
        {
            get { return _cross_info; }
            set { _cross_info = value; }
        }
        /// <summary>
        /// Holds unknown fields across round trips.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
