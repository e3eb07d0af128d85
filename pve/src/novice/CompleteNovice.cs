/*
 * Request carrying a repeated list of 32-bit integers under tag 1. The list is created with the
 * object and exposed read-only, so decoding appends to it and callers fill it with Add.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: novice

namespace novice
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompleteNovice")]
    public class CompleteNovice : global::ProtoBuf.IExtensible
    {
        public CompleteNovice() {}

        private readonly global::System.Collections.Generic.List<int> _novices = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Elements are written unpacked, as one tag-1 varint each; an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"novices", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> novices
        {
            get { return _novices; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
