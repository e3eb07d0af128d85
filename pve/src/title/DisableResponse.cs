/*
 * Defines a protobuf-net reply with no fields, so receiving one carries no data beyond its
 * arrival. Any unknown tags read are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: title

namespace title
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DisableResponse")]
    public class DisableResponse : global::ProtoBuf.IExtensible
    {
        public DisableResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
