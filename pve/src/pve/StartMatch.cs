/*
 * Starts matching for a map, sending map_id as field 1 and is_single as field 2. Both are optional
 * scalars that are omitted at their defaults, so map 0 in non-single mode encodes as zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartMatch")]
    public class StartMatch : global::ProtoBuf.IExtensible
    {
        public StartMatch() {}

        private int _map_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        private bool _is_single;
        /// <summary>
        /// Example: map_id 101 with is_single true encodes as the four bytes 08 65 10 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_single", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_single
        {
            get { return _is_single; }
            set { _is_single = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
