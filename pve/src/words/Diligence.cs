/*
 * Defines a training request: an int type, a times count, a gold flag and a DiligenceType belong
 * field. All four are optional protobuf-net fields, and zero or false values are omitted where a
 * default is declared. Unknown fields are kept in an extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Diligence")]
    public class Diligence : global::ProtoBuf.IExtensible
    {
        public Diligence() {}

        private int _type;
        /// <summary>
        /// Tag 1 is a plain int, separate from the DiligenceType held in belong under tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _times;
        /// <summary>
        /// times is sent as given. A times of 10 is written as 10 0A, and 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        private bool _is_gold;
        /// <summary>
        /// The bool is a varint 0 or 1. False is the default and is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_gold", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_gold
        {
            get { return _is_gold; }
            set { _is_gold = value; }
        }
        private DiligenceType _belong;
        /// <summary>
        /// This field has no DefaultValue attribute, unlike the fields above. It uses tag 4 here
        /// but tag 1 in DiligenceResponse, and the two tags need not match because they belong to
        /// different messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"belong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DiligenceType belong
        {
            get { return _belong; }
            set { _belong = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
