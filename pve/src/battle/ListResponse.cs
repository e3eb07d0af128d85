/*
 * Returns one string field, banners, that the class summary describes as JSON array text. To
 * protobuf it is a plain string in field 1, with no structure checked here.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    /// <summary>
    /// The running activities as a JSON array text.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ListResponse")]
    public class ListResponse : global::ProtoBuf.IExtensible
    {
        public ListResponse() {}

        /// <summary>
        /// The JSON stays opaque to protobuf: it goes out as one length-prefixed UTF-8 string, and
        /// any parsing happens outside this class.
        /// </summary>
        private string _banners = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"banners", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string banners
        {
            get { return _banners; }
            set { _banners = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
