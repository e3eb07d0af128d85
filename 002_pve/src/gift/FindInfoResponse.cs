using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindInfoResponse")]
    public class FindInfoResponse : global::ProtoBuf.IExtensible
    {
        public FindInfoResponse() {}

        private readonly global::System.Collections.Generic.List<DayInfo> _list = new global::System.Collections.Generic.List<DayInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DayInfo> list
        {
            get { return _list; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DayInfo")]
        public class DayInfo : global::ProtoBuf.IExtensible
        {
            public DayInfo() {}

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
