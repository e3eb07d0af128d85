/*
 * Defines a protobuf-net reply pairing a repeated list of integer task ids with three optional
 * integer counters at tags 2 to 4. Every counter is omitted when 0, so a reader cannot tell a sent
 * 0 from an absent field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: task

namespace task
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExpListResponse")]
    public class ExpListResponse : global::ProtoBuf.IExtensible
    {
        public ExpListResponse() {}

        /// <summary>
        /// Created once and never replaced, so tasks is never null. Deserializing appends to it, so
        /// merging into a used instance adds to the existing ids rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _tasks = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// An empty list writes nothing. Packing is not requested, so each id goes out as its own
        /// tag-1 varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> tasks
        {
            get { return _tasks; }
        }
        private int _daily_times;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"daily_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int daily_times
        {
            get { return _daily_times; }
            set { _daily_times = value; }
        }
        private int _next_time_escape;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"next_time_escape", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int next_time_escape
        {
            get { return _next_time_escape; }
            set { _next_time_escape = value; }
        }
        private int _free_refresh_times;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"free_refresh_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int free_refresh_times
        {
            get { return _free_refresh_times; }
            set { _free_refresh_times = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
