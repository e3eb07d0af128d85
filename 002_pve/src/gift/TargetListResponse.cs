using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TargetListResponse")]
    public class TargetListResponse : global::ProtoBuf.IExtensible
    {
        public TargetListResponse() {}

        private readonly global::System.Collections.Generic.List<TargetInfo> _list = new global::System.Collections.Generic.List<TargetInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TargetInfo> list
        {
            get { return _list; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TargetInfo")]
        public class TargetInfo : global::ProtoBuf.IExtensible
        {
            public TargetInfo() {}

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
