/*
 * Defines a protobuf-net message whose one field, map_id, is marked required as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: raid

namespace raid
{
    /// <summary>
    /// The town the player goes to.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeMapResponse")]
    public class ChangeMapResponse : global::ProtoBuf.IExtensible
    {
        public ChangeMapResponse() {}

        private int _map_id;
        /// <summary>
        /// Being required, map_id is written on every encode with no DefaultValue check, so a 0
        /// still reaches the receiver as an explicit field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
