/*
 * Sends one optional sprite_id in a protobuf-net message named SpriteReward.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpriteReward")]
    public class SpriteReward : global::ProtoBuf.IExtensible
    {
        public SpriteReward() {}

        /// <summary>
        /// Tag 1 is a signed varint. Zero is left off the wire, and negative ids take ten bytes.
        /// </summary>
        private int _sprite_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sprite_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sprite_id
        {
            get { return _sprite_id; }
            set { _sprite_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps unknown tags so they survive a decode and re-encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
