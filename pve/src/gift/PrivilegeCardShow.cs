/*
 * Request message with no fields; its body is empty on the wire, and fields it does not declare
 * are kept in extensionObject when read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrivilegeCardShow")]
    public class PrivilegeCardShow : global::ProtoBuf.IExtensible
    {
        public PrivilegeCardShow() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
