using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    /// <summary>
    /// belong is not sent by the server; the client sets it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DiligenceResponse")]
    public class DiligenceResponse : global::ProtoBuf.IExtensible
    {
        public DiligenceResponse() {}

        private DiligenceType _belong;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"belong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DiligenceType belong
        {
            get { return _belong; }
            set { _belong = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
