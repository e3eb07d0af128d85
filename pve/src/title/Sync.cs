/*
 * Defines a protobuf-net message carrying two title ids, lose_title_id at tag 1 and get_title_id
 * at tag 2, both signed varints. Each is omitted when 0. A Sync that only gains title 7 encodes
 * just tag 2 with value 7, and the reader sees lose_title_id as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: title

namespace title
{
    /// <summary>
    /// Pushed when titles change; 0 means none lost or none gained.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sync")]
    public class Sync : global::ProtoBuf.IExtensible
    {
        public Sync() {}

        private int _lose_title_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lose_title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lose_title_id
        {
            get { return _lose_title_id; }
            set { _lose_title_id = value; }
        }
        /// <summary>
        /// Independent of lose_title_id: nothing in this class stops both being set, or both being
        /// 0.
        /// </summary>
        private int _get_title_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"get_title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int get_title_id
        {
            get { return _get_title_id; }
            set { _get_title_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
