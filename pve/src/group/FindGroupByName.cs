/*
 * Defines a protobuf-net message with one string field, name, at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindGroupByName")]
    public class FindGroupByName : global::ProtoBuf.IExtensible
    {
        public FindGroupByName() {}

        /// <summary>
        /// Starts as an empty string, which matches the DefaultValue attribute, so an unchanged
        /// name is left out of the encoding. Strings are written as length-prefixed UTF-8.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
