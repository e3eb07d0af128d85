/*
 * Protobuf-net message with a single int length at tag 1, written as a varint and omitted when it
 * is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: lucky

namespace lucky
{
    /// <summary>
    /// length: how many history entries to send back.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckyCardEnter")]
    public class LuckyCardEnter : global::ProtoBuf.IExtensible
    {
        public LuckyCardEnter() {}

        /// <summary>
        /// No bound is enforced here: 0 or a negative length serializes like any other value, and 0
        /// does not appear on the wire at all.
        /// </summary>
        private int _length;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int length
        {
            get { return _length; }
            set { _length = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
