/*
 * Returns a list of CultureProperty entries under tag 1. Each entry is written as its own
 * length-delimited record, so an empty list writes nothing and decodes back empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CultureResponse")]
    public class CultureResponse : global::ProtoBuf.IExtensible
    {
        public CultureResponse() {}

        /// <summary>
        /// Readonly with a getter only: callers add to the existing list, and protobuf-net appends
        /// decoded entries into it rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CultureProperty> _culture_properties = new global::System.Collections.Generic.List<CultureProperty>();
        [global::ProtoBuf.ProtoMember(1, Name=@"culture_properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CultureProperty> culture_properties
        {
            get { return _culture_properties; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
