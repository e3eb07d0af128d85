/*
 * Defines an empty protobuf-net request message that carries no data. Any fields it receives that
 * it does not declare are kept in the extension object rather than dropped.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: announcement

namespace announcement
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAnnouncement")]
    public class GetAnnouncement : global::ProtoBuf.IExtensible
    {
        public GetAnnouncement() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
