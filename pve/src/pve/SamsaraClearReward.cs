/*
 * Reports the items granted on clearing, as repeated field 1 of lib.Item submessages. The list is
 * read-only and created empty, so callers add to it. An empty reward writes zero bytes, and
 * decoding appends items after any already present.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SamsaraClearReward")]
    public class SamsaraClearReward : global::ProtoBuf.IExtensible
    {
        public SamsaraClearReward() {}

        private readonly global::System.Collections.Generic.List<lib.Item> _item_list = new global::System.Collections.Generic.List<lib.Item>();
        [global::ProtoBuf.ProtoMember(1, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.Item> item_list
        {
            get { return _item_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
