/*
 * Defines a protobuf-net message with one optional integer, scene_id, as field 1. Callers set it,
 * serialize it, and read it back from decoded bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContestStartResponse")]
    public class ContestStartResponse : global::ProtoBuf.IExtensible
    {
        public ContestStartResponse() {}

        private int _scene_id;
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a negative id takes ten bytes. A
        /// value of 0 matches the DefaultValue and is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
