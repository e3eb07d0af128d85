/*
 * Defines a protobuf-net message holding only a repeated list of RankingInfo rows, as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: ranking

namespace ranking
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindRoleResponse")]
    public class FindRoleResponse : global::ProtoBuf.IExtensible
    {
        public FindRoleResponse() {}

        /// <summary>
        /// Callers fill list through its getter, since there is no setter. An empty list encodes to
        /// nothing, and decoding appends rows in the order they arrive.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankingInfo> _list = new global::System.Collections.Generic.List<RankingInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankingInfo> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
