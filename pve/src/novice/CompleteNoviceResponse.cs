/*
 * Response message with no fields that encodes to an empty payload; any fields received that it
 * does not declare are stored in its extension object and written back on re-serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: novice

namespace novice
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompleteNoviceResponse")]
    public class CompleteNoviceResponse : global::ProtoBuf.IExtensible
    {
        public CompleteNoviceResponse() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
