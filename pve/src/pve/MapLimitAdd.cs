/*
 * Asks to raise the challenge count of one map, sending map_id as field 1 and add_times as field
 * 2. protobuf-net writes each as a varint only when it is not zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    /// <summary>
    /// Buys more challenges of a dungeon map.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapLimitAdd")]
    public class MapLimitAdd : global::ProtoBuf.IExtensible
    {
        public MapLimitAdd() {}

        /// <summary>
        /// With a DefaultValue of 0, a map_id of 0 is left off the wire and reads back as 0, so a
        /// receiver cannot tell 0 from absent.
        /// </summary>
        private int _map_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        private int _add_times;
        /// <summary>
        /// add_times 3 encodes as the bytes 10 03; a negative count would take ten bytes under
        /// TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"add_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int add_times
        {
            get { return _add_times; }
            set { _add_times = value; }
        }
        /// <summary>
        /// Holds fields this contract does not declare, so a message that is read and written again
        /// keeps them; it is created only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
