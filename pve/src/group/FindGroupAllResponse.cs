/*
 * Defines a protobuf-net message carrying a repeated list of GroupInfo entries as field 1, each
 * encoded as a nested message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindGroupAllResponse")]
    public class FindGroupAllResponse : global::ProtoBuf.IExtensible
    {
        public FindGroupAllResponse() {}

        /// <summary>
        /// The list is never null: it is created here, exposed without a setter, and left empty
        /// when no entries arrive.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GroupInfo> _groups = new global::System.Collections.Generic.List<GroupInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"groups", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GroupInfo> groups
        {
            get { return _groups; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
