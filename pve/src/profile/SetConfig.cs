/*
 * A protobuf-net contract carrying two repeated string fields, keys and values, each a fixed list
 * that the serializer fills in place.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    /// <summary>
    /// keys and values are parallel lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetConfig")]
    public class SetConfig : global::ProtoBuf.IExtensible
    {
        public SetConfig() {}

        /// <summary>
        /// Nothing in the class ties the two lists together, so a writer must add to keys and
        /// values in the same order and the same number of times; with three keys and two values,
        /// the third key has no value.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _keys = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> keys
        {
            get { return _keys; }
        }
        private readonly global::System.Collections.Generic.List<string> _values = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name=@"values", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> values
        {
            get { return _values; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
