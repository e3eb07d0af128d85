/*
 * Defines a protobuf-net request that pairs a WordsType with an int stars count, using the same
 * two fields under the same numbers 1 and 2 as FindWordsResponse.Chart. A stars value of 0 is the
 * declared default and is not written, so a reader sees 0 either way.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: words

namespace words
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveStars")]
    public class ReceiveStars : global::ProtoBuf.IExtensible
    {
        public ReceiveStars() {}

        private WordsType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public WordsType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _stars;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stars
        {
            get { return _stars; }
            set { _stars = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
