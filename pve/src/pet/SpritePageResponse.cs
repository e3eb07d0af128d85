/*
 * Returns one optional int, follow_id, in a protobuf-net message named SpritePageResponse.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpritePageResponse")]
    public class SpritePageResponse : global::ProtoBuf.IExtensible
    {
        public SpritePageResponse() {}

        /// <summary>
        /// Tag 1 is a signed varint. A follow_id of 0 matches the DefaultValue and is not written,
        /// so a reply with 0 and a reply without the field decode alike.
        /// </summary>
        private int _follow_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"follow_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int follow_id
        {
            get { return _follow_id; }
            set { _follow_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
