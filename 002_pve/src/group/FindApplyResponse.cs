using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindApplyResponse")]
    public class FindApplyResponse : global::ProtoBuf.IExtensible
    {
        public FindApplyResponse() {}

        private readonly global::System.Collections.Generic.List<ApplyInfo> _applys = new global::System.Collections.Generic.List<ApplyInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"applys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ApplyInfo> applys
        {
            get { return _applys; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ApplyInfo")]
        public class ApplyInfo : global::ProtoBuf.IExtensible
        {
            public ApplyInfo() {}

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
