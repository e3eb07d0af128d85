/*
 * Defines a protobuf-net message for one task: integer taskId, type, state and submit_time at tags
 * 1, 2, 3 and 5, plus a repeated conditions list of lib.IdNumberVo at tag 4. It is the payload of
 * AcceptTaskResponse and CancelTaskResponse and the element type of FindRoleTaskResponse.list.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: task

namespace task
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleTaskInfo")]
    public class RoleTaskInfo : global::ProtoBuf.IExtensible
    {
        public RoleTaskInfo() {}

        /// <summary>
        /// Named taskId here rather than task_id as in the request classes. The binary encoding
        /// uses only tag 1, so the name matters only where names are shown.
        /// </summary>
        private int _taskId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        private int _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Every int in this message is omitted when 0, so a state or type of 0 cannot be told
        /// apart from an unset one on the receiving side.
        /// </summary>
        private int _state;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// Readonly list that deserialization appends to. Reading into a reused instance adds to
        /// the existing conditions unless the list is cleared first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<lib.IdNumberVo> _conditions = new global::System.Collections.Generic.List<lib.IdNumberVo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"conditions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.IdNumberVo> conditions
        {
            get { return _conditions; }
        }
        private int _submit_time;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"submit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int submit_time
        {
            get { return _submit_time; }
            set { _submit_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
