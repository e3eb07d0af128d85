/*
 * Defines a protobuf-net message with one optional integer, room_id, as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchRoom")]
    public class SearchRoom : global::ProtoBuf.IExtensible
    {
        public SearchRoom() {}

        private int _room_id;
        /// <summary>
        /// Encoded as a plain varint. A room_id of 0 equals the DefaultValue and is skipped, so a
        /// receiver cannot tell 0 from a missing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"room_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int room_id
        {
            get { return _room_id; }
            set { _room_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
