/*
 * Protobuf-net message carrying a single int position at tag 1, varint-encoded and omitted when it
 * is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: lucky

namespace lucky
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckyCardClick")]
    public class LuckyCardClick : global::ProtoBuf.IExtensible
    {
        public LuckyCardClick() {}

        /// <summary>
        /// After deserialization, a position of 0 and a missing field look the same, since both
        /// leave the property at 0; no range is checked here.
        /// </summary>
        private int _position;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
