/*
 * Request message listing string ids under field 1, with no other data.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: contact

namespace contact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KaKaoGetGift")]
    public class KaKaoGetGift : global::ProtoBuf.IExtensible
    {
        public KaKaoGetGift() {}

        /// <summary>
        /// Created once and exposed without a setter, so callers fill it with Add; duplicates are
        /// kept as separate entries because a List does no de-duplication.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _ids = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> ids
        {
            get { return _ids; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
