/*
 * Defines the protobuf-net reply holding two repeated submessage lists: Chart entries under field
 * 1 and Word entries under field 2. Both lists are created with the object and have no setters, so
 * deserializing appends into them and callers never see null. Chart and Word both carry a
 * WordsType in their type field, which is the only link between the two lists that the code shows.
 * Matching a Word to its Chart is left to whoever reads them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    /// <summary>
    /// The star charts (orange rewards taken up to a count of lit stars, stars in all) and the lit stars with their properties.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindWordsResponse")]
    public class FindWordsResponse : global::ProtoBuf.IExtensible
    {
        public FindWordsResponse() {}

        private readonly global::System.Collections.Generic.List<Chart> _charts = new global::System.Collections.Generic.List<Chart>();
        [global::ProtoBuf.ProtoMember(1, Name=@"charts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Chart> charts
        {
            get { return _charts; }
        }
        private readonly global::System.Collections.Generic.List<Word> _words = new global::System.Collections.Generic.List<Word>();
        [global::ProtoBuf.ProtoMember(2, Name=@"words", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Word> words
        {
            get { return _words; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Chart")]
        public class Chart : global::ProtoBuf.IExtensible
        {
            public Chart() {}

            private WordsType _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public WordsType type
            {
                get { return _type; }
                set { _type = value; }
            }
            /// <summary>
            /// Zero is the declared default, so protobuf-net skips writing stars or total when they
            /// are 0. A chart sent with only its type still reads back with stars 0 and total 0.
            /// </summary>
            private int _stars;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int stars
            {
                get { return _stars; }
                set { _stars = value; }
            }
            private int _total;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int total
            {
                get { return _total; }
                set { _total = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Word")]
        public class Word : global::ProtoBuf.IExtensible
        {
            public Word() {}

            /// <summary>
            /// A word_id of 0 is never written, because 0 is its declared default.
            /// </summary>
            private int _word_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"word_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int word_id
            {
                get { return _word_id; }
                set { _word_id = value; }
            }
            private WordsType _type;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public WordsType type
            {
                get { return _type; }
                set { _type = value; }
            }
            /// <summary>
            /// Neither list is packed, so each int goes out as its own field-3 or field-4 tag
            /// followed by a varint. For example, property [5, 300] costs 1+1 and 1+2 bytes.
            /// Nothing ties the length of property to that of value, so any pairing by index rests
            /// on the code that fills and reads them.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _property = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(3, Name=@"property", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> property
            {
                get { return _property; }
            }
            private readonly global::System.Collections.Generic.List<int> _value = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(4, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> value
            {
                get { return _value; }
            }
            /// <summary>
            /// protobuf-net asks for this with createIfMissing true when it reads a field number
            /// Word does not declare, and writes its contents back on serialize, so such fields
            /// survive a read and rewrite.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
