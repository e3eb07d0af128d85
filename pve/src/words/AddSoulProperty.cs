/*
 * Defines a request naming one word by id for adding a soul property, as a protobuf-net message
 * with a single optional varint field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddSoulProperty")]
    public class AddSoulProperty : global::ProtoBuf.IExtensible
    {
        public AddSoulProperty() {}

        private int _word_id;
        /// <summary>
        /// A word_id of 0 equals the default and is not written, so the receiver sees it the same
        /// as a missing id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"word_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int word_id
        {
            get { return _word_id; }
            set { _word_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
