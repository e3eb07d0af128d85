/*
 * Request message carrying a single free-text string, str, at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: contact

namespace contact
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchFriend")]
    public class SearchFriend : global::ProtoBuf.IExtensible
    {
        public SearchFriend() {}

        /// <summary>
        /// Initialized to the empty string so reads never see null before a value is set; while
        /// still empty it is left off the wire by DefaultValue("").
        /// </summary>
        private string _str = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"str", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string str
        {
            get { return _str; }
            set { _str = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
