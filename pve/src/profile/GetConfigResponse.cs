/*
 * A protobuf-net message carrying a repeated list of string values under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetConfigResponse")]
    public class GetConfigResponse : global::ProtoBuf.IExtensible
    {
        public GetConfigResponse() {}

        /// <summary>
        /// The values keep the order they had on the wire. The class does not tie them to any keys,
        /// so any pairing with a request's keys by position is up to the caller.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _values = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"values", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> values
        {
            get { return _values; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
