/*
 * Defines a protobuf-net reply holding a repeated list of RoleTaskInfo messages under tag 1, each
 * entry written as its own length-prefixed element. The readonly list starts empty and is filled
 * in wire order on read, so an empty reply leaves it empty, never null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: task

namespace task
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindRoleTaskResponse")]
    public class FindRoleTaskResponse : global::ProtoBuf.IExtensible
    {
        public FindRoleTaskResponse() {}

        private readonly global::System.Collections.Generic.List<RoleTaskInfo> _list = new global::System.Collections.Generic.List<RoleTaskInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleTaskInfo> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
