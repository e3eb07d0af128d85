/*
 * Defines a protobuf-net request with no fields, so its encoded form is empty. Its name matches
 * ID_FindRoleTask in the ID enum.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: task

namespace task
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindRoleTask")]
    public class FindRoleTask : global::ProtoBuf.IExtensible
    {
        public FindRoleTask() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
