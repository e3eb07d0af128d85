/*
 * A protobuf-net request message carrying a repeated list of string keys under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetConfig")]
    public class GetConfig : global::ProtoBuf.IExtensible
    {
        public GetConfig() {}

        /// <summary>
        /// Each key is written as its own length-delimited entry in list order, and duplicates are
        /// kept as they are. The list has no setter, so callers fill it with Add.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _keys = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"keys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> keys
        {
            get { return _keys; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
