/*
 * Defines a protobuf-net message with one required integer, map_id, as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: raid

namespace raid
{
    /// <summary>
    /// Asks to go to another town through the portal.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeMap")]
    public class ChangeMap : global::ProtoBuf.IExtensible
    {
        public ChangeMap() {}

        private int _map_id;
        /// <summary>
        /// IsRequired makes protobuf-net always write map_id, even when it is 0. The optional
        /// fields elsewhere skip their defaults instead.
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
