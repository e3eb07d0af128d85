/*
 * Has no fields of its own: an instance serializes to an empty payload, and any field numbers
 * found on read are kept in extensionObject and written out again.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: card

namespace card
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindCardInfo")]
    public class FindCardInfo : global::ProtoBuf.IExtensible
    {
        public FindCardInfo() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
