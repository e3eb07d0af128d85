/*
 * Defines a protobuf-net message with one optional nested GroupInfo at field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindGroupByNameResponse")]
    public class FindGroupByNameResponse : global::ProtoBuf.IExtensible
    {
        public FindGroupByNameResponse() {}

        /// <summary>
        /// Has no initial value: when field 1 is absent the property stays null, and a null is not
        /// written on encoding, so consumers must handle null.
        /// </summary>
        private GroupInfo _group;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GroupInfo group
        {
            get { return _group; }
            set { _group = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
