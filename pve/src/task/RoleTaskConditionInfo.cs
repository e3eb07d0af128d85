/*
 * Defines a protobuf-net message tying one task_id, at tag 1, to a repeated list of lib.IdNumberVo
 * entries at tag 2. UpdateTaskAtuoSendResponse carries it as its info field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: task

namespace task
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleTaskConditionInfo")]
    public class RoleTaskConditionInfo : global::ProtoBuf.IExtensible
    {
        public RoleTaskConditionInfo() {}

        private int _task_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int task_id
        {
            get { return _task_id; }
            set { _task_id = value; }
        }
        /// <summary>
        /// Readonly and created at construction, so list is never null. Reading appends entries in
        /// wire order. An empty list writes nothing, and the receiver then also has an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<lib.IdNumberVo> _list = new global::System.Collections.Generic.List<lib.IdNumberVo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.IdNumberVo> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
