/*
 * Returns a list of CultureInfo records, each holding a rank and two separate lists of
 * CultureProperty pairs, current_properties and culture_properties. Nesting runs three levels: the
 * response's list at tag 1 holds CultureInfo messages, and each of those holds CultureProperty
 * messages at tags 2 and 3. Every level is length-delimited, so any list may be empty, and an
 * empty one writes nothing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindCultureResponse")]
    public class FindCultureResponse : global::ProtoBuf.IExtensible
    {
        public FindCultureResponse() {}

        /// <summary>
        /// Getter-only readonly list. Merging into an existing instance appends to it, so decoding
        /// into a reused instance keeps the old entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CultureInfo> _culture_list = new global::System.Collections.Generic.List<CultureInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"culture_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CultureInfo> culture_list
        {
            get { return _culture_list; }
        }

        /// <summary>
        /// Nested message type; its rank is a varint at tag 1, skipped when zero.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CultureInfo")]
        public class CultureInfo : global::ProtoBuf.IExtensible
        {
            public CultureInfo() {}

            private int _rank;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            /// <summary>
            /// Tag 2; entries keep their wire order, and repeated type values are all kept, since
            /// nothing here deduplicates.
            /// </summary>
            private readonly global::System.Collections.Generic.List<CultureProperty> _current_properties = new global::System.Collections.Generic.List<CultureProperty>();
            [global::ProtoBuf.ProtoMember(2, Name=@"current_properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<CultureProperty> current_properties
            {
                get { return _current_properties; }
            }
            /// <summary>
            /// Tag 3, encoded the same way but as a separate list; the two lists are never merged
            /// or compared here.
            /// </summary>
            private readonly global::System.Collections.Generic.List<CultureProperty> _culture_properties = new global::System.Collections.Generic.List<CultureProperty>();
            [global::ProtoBuf.ProtoMember(3, Name=@"culture_properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<CultureProperty> culture_properties
            {
                get { return _culture_properties; }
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
