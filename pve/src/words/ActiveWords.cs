/*
 * Defines the request to activate words of a given WordsType as a protobuf-net message with one
 * optional field. Unknown fields are kept in an extension object for round trips.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveWords")]
    public class ActiveWords : global::ProtoBuf.IExtensible
    {
        public ActiveWords() {}

        private WordsType _type;
        /// <summary>
        /// Unlike the int fields elsewhere, this has no DefaultValue attribute. It is written as a
        /// varint under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public WordsType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
