/*
 * Defines a protobuf-net message holding a repeated list of id/value pairs, each an instance of
 * the nested Attribute class rather than the top-level profile.Attribute. Decoding fills the list
 * in place, and each pair's two integers are encoded as plain varints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    /// <summary>
    /// The local role's properties (property id, value).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttributeResponse")]
    public class AttributeResponse : global::ProtoBuf.IExtensible
    {
        public AttributeResponse() {}

        /// <summary>
        /// The field is read-only and has no setter, so protobuf-net adds decoded entries to this
        /// same list. Merging into an instance that already holds entries appends after them rather
        /// than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Attribute> _list = new global::System.Collections.Generic.List<Attribute>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Attribute> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Because this nested type is named Attribute, the name Attribute inside AttributeResponse
        /// resolves here, not to the fieldless profile.Attribute.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Attribute")]
        public class Attribute : global::ProtoBuf.IExtensible
        {
            public Attribute() {}

            private int _type;
            /// <summary>
            /// This field is optional with DefaultValue 0, so a type of 0 is left out of the
            /// encoded message and reads back as 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _value;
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
