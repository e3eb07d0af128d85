/*
 * An empty protobuf-net message; with no members to write, its encoding holds only unrecognised
 * fields that GetExtensionObject kept from an earlier decode.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MenuInfo")]
    public class MenuInfo : global::ProtoBuf.IExtensible
    {
        public MenuInfo() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
