/*
 * Request message with one int, type, sent under tag 1 as a plain varint.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    /// <summary>
    /// type is a MsgGift.OpenTreasureTypeE value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindLucky")]
    public class FindLucky : global::ProtoBuf.IExtensible
    {
        public FindLucky() {}

        /// <summary>
        /// The field is an int, not an enum, so any value passes through unchecked; 0 equals the
        /// DefaultValue and is not written, so a reader sees 0 either way.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
