/*
 * Message carrying one string, key, under tag 1 as a length-prefixed UTF-8 field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CdKey")]
    public class CdKey : global::ProtoBuf.IExtensible
    {
        public CdKey() {}

        /// <summary>
        /// Starts as the empty string rather than null; an empty key matches the DefaultValue and
        /// is left off the wire, so a reader cannot tell it from an unsent key.
        /// </summary>
        private string _key = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
