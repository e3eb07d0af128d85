using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    /// <summary>
    /// self is absent when the player's guild has no rank to show.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindGroupByMoneyResponse")]
    public class FindGroupByMoneyResponse : global::ProtoBuf.IExtensible
    {
        public FindGroupByMoneyResponse() {}

        private RankInfo _self;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"self", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RankInfo self
        {
            get { return _self; }
            set { _self = value; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfo")]
        public class RankInfo : global::ProtoBuf.IExtensible
        {
            public RankInfo() {}

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
