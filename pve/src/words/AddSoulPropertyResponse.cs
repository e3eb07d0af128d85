/*
 * Defines the reply to adding a soul property as a protobuf-net message holding a repeated list of
 * ints. The list is created once and filled by appending, both when read and when built.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddSoulPropertyResponse")]
    public class AddSoulPropertyResponse : global::ProtoBuf.IExtensible
    {
        public AddSoulPropertyResponse() {}

        private readonly global::System.Collections.Generic.List<int> _list = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The field is not marked packed, so each entry is written with its own tag-1 key: [3, 7]
        /// becomes 08 03 08 07. Reading into a non-empty list adds to what is already there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
