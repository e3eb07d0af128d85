/*
 * Defines a one-field protobuf-net request carrying task_id under tag 1 as a signed varint. A
 * task_id of 0 matches the default and is not written, so the reader gets 0 either way. A negative
 * id takes ten bytes on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: task

namespace task
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AcceptTask")]
    public class AcceptTask : global::ProtoBuf.IExtensible
    {
        public AcceptTask() {}

        private int _task_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int task_id
        {
            get { return _task_id; }
            set { _task_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
