/*
 * Sends a single optional group_id in a protobuf-net message named SpriteDevour.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpriteDevour")]
    public class SpriteDevour : global::ProtoBuf.IExtensible
    {
        public SpriteDevour() {}

        /// <summary>
        /// Tag 1 is a signed varint. A group_id of 0 equals the DefaultValue and is not written,
        /// while a negative value takes ten bytes on the wire.
        /// </summary>
        private int _group_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int group_id
        {
            get { return _group_id; }
            set { _group_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown tags are kept here so they can be written back out.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
