/*
 * Defines the request for wanted-list information as a protobuf-net message with no fields. It
 * encodes to zero bytes unless extension data was kept.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: wanted

namespace wanted
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WantedListInfo")]
    public class WantedListInfo : global::ProtoBuf.IExtensible
    {
        public WantedListInfo() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
