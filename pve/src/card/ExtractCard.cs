/*
 * Declares no fields, so a fresh instance writes zero bytes and the message type alone carries
 * meaning; unknown fields read in are held by the extension hook and written back.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: card

namespace card
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtractCard")]
    public class ExtractCard : global::ProtoBuf.IExtensible
    {
        public ExtractCard() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
