/*
 * Carries a repeated list of integer card ids as field 1, filled during deserialization and read
 * by callers through card_ids.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: card

namespace card
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtractCardResponse")]
    public class ExtractCardResponse : global::ProtoBuf.IExtensible
    {
        public ExtractCardResponse() {}

        /// <summary>
        /// Readonly and never null, so the deserializer appends into it. Elements go out unpacked
        /// with one tag each, so [5, 7] becomes 08 05 08 07, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _card_ids = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"card_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> card_ids
        {
            get { return _card_ids; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
