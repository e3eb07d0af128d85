/*
 * Protobuf message whose only content is a repeated list of GildInfo entries under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GildSummaryResponse")]
    public class GildSummaryResponse : global::ProtoBuf.IExtensible
    {
        public GildSummaryResponse() {}

        /// <summary>
        /// Each GildInfo is written as its own length-prefixed tag 1 entry; an empty list writes
        /// nothing, so empty and missing look the same, and the getter never returns null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GildInfo> _list = new global::System.Collections.Generic.List<GildInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GildInfo> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
