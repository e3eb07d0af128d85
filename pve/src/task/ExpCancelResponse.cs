/*
 * Defines a protobuf-net reply with two optional signed-varint integers: task_id at tag 1 and
 * daily_times at tag 2. Each is omitted when 0, so a reply with both at 0 encodes to zero bytes,
 * apart from any extension data kept from an earlier read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: task

namespace task
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExpCancelResponse")]
    public class ExpCancelResponse : global::ProtoBuf.IExtensible
    {
        public ExpCancelResponse() {}

        private int _task_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int task_id
        {
            get { return _task_id; }
            set { _task_id = value; }
        }
        /// <summary>
        /// Tag 2. A reader whose contract declares only tag 1 still parses the message and keeps
        /// this value among its unknown fields.
        /// </summary>
        private int _daily_times;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"daily_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int daily_times
        {
            get { return _daily_times; }
            set { _daily_times = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
