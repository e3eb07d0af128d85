/*
 * Defines the protobuf-net reply that lists Area entries, each pairing a DiligenceType with an int
 * value under field numbers 1 and 2. The list is created with the object and has no setter. On
 * deserialize, protobuf-net appends each incoming field-1 submessage to the list the getter
 * returns, so callers never see null. An empty list writes nothing, so an empty reply and a reply
 * with no list look the same on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    /// <summary>
    /// The training areas and the value each has reached.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindDiligenceResponse")]
    public class FindDiligenceResponse : global::ProtoBuf.IExtensible
    {
        public FindDiligenceResponse() {}

        private readonly global::System.Collections.Generic.List<Area> _list = new global::System.Collections.Generic.List<Area>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Area> list
        {
            get { return _list; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Area")]
        public class Area : global::ProtoBuf.IExtensible
        {
            public Area() {}

            private DiligenceType _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public DiligenceType type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _value;
            /// <summary>
            /// IsRequired is false and DefaultValue is zero, so protobuf-net omits a value of 0
            /// when writing, and a reader gets 0 whether it was sent or not. TwosComplement means a
            /// plain varint, so a negative value such as -1 costs ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int value
            {
                get { return _value; }
                set { _value = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
