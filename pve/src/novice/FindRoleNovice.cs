/*
 * Request message with no fields, so it encodes to an empty payload; any undeclared fields
 * received are kept in its extension object and written back out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: novice

namespace novice
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindRoleNovice")]
    public class FindRoleNovice : global::ProtoBuf.IExtensible
    {
        public FindRoleNovice() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
