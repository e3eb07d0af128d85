/*
 * Request with no fields of its own, so it encodes as zero bytes; the message type alone carries
 * the meaning, and any stray tags go to the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: role

namespace role
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleList")]
    public class RoleList : global::ProtoBuf.IExtensible
    {
        public RoleList() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
