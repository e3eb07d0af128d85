/*
 * Defines a protobuf-net reply wrapping one RoleTaskInfo as a nested, length-prefixed message
 * under tag 1. A null info is not written at all, and when tag 1 is absent on read the property
 * stays null, so callers must check it before use.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: task

namespace task
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AcceptTaskResponse")]
    public class AcceptTaskResponse : global::ProtoBuf.IExtensible
    {
        public AcceptTaskResponse() {}

        private RoleTaskInfo _info;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RoleTaskInfo info
        {
            get { return _info; }
            set { _info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
