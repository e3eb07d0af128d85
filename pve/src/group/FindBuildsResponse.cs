/*
 * Defines a protobuf-net message whose only field is a repeated list of BuildInfo entries, each
 * pairing an integer type with a level. Entries are encoded as nested messages under field 1, and
 * each keeps its own unknown-field store.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindBuildsResponse")]
    public class FindBuildsResponse : global::ProtoBuf.IExtensible
    {
        public FindBuildsResponse() {}

        /// <summary>
        /// A read-only reference: deserialisation appends into this same list, so merging into an
        /// existing instance adds to its entries rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuildInfo> _builds = new global::System.Collections.Generic.List<BuildInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"builds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BuildInfo> builds
        {
            get { return _builds; }
        }

        /// <summary>
        /// Nested element contract; its field numbers restart at 1 independently of the outer
        /// message.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildInfo")]
        public class BuildInfo : global::ProtoBuf.IExtensible
        {
            public BuildInfo() {}

            /// <summary>
            /// type and level both default to 0 and are left off the wire when 0, so a zero type
            /// cannot be told apart from a missing one.
            /// </summary>
            private int _type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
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
