/*
 * Fieldless protobuf-net contract: only its type is meaningful on the wire, and any unknown fields
 * met while decoding are stored in extensionObject and written again on encode.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserInfo")]
    public class GetUserInfo : global::ProtoBuf.IExtensible
    {
        public GetUserInfo() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
