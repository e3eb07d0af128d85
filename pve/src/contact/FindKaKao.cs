/*
 * Request message carrying a list of kakao_ids strings at tag 1, with no other data.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: contact

namespace contact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindKaKao")]
    public class FindKaKao : global::ProtoBuf.IExtensible
    {
        public FindKaKao() {}

        /// <summary>
        /// Readonly and built with the object, so the list is never null; callers fill it with Add,
        /// each entry becomes its own field-1 record in list order, and an empty list sends
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _kakao_ids = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"kakao_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> kakao_ids
        {
            get { return _kakao_ids; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
