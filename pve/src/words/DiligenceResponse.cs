/*
 * Defines the training reply: a DiligenceType belong field and two ints, value and add. All three
 * are optional protobuf-net fields, and unknown fields are kept in an extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    /// <summary>
    /// belong is not sent by the server; the client sets it. value: what this training gave; add: the area's value now.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DiligenceResponse")]
    public class DiligenceResponse : global::ProtoBuf.IExtensible
    {
        public DiligenceResponse() {}

        private DiligenceType _belong;
        /// <summary>
        /// Tag 1 here is the same belong that Diligence sends under tag 4. Its tag number is
        /// counted only within this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"belong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DiligenceType belong
        {
            get { return _belong; }
            set { _belong = value; }
        }
        private int _value;
        /// <summary>
        /// value and add are independent varints. With value 5 and add 120, the bytes are 10 05 18
        /// 78, and nothing here checks that add includes value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private int _add;
        /// <summary>
        /// add defaults to 0 and is omitted when 0, so a missing add reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"add", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int add
        {
            get { return _add; }
            set { _add = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
