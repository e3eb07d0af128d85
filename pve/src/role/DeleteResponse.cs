/*
 * Reply with no fields of its own: it serializes to zero bytes, and any tags it receives are held
 * only in the extension object below.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: role

namespace role
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteResponse")]
    public class DeleteResponse : global::ProtoBuf.IExtensible
    {
        public DeleteResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
