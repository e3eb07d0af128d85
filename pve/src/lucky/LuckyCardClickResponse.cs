/*
 * Protobuf-net message with one int index at tag 1; like the other optional ints in this package,
 * it is varint-encoded and left out when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: lucky

namespace lucky
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckyCardClickResponse")]
    public class LuckyCardClickResponse : global::ProtoBuf.IExtensible
    {
        public LuckyCardClickResponse() {}

        /// <summary>
        /// The value is taken as given; negative numbers round-trip but cost ten bytes each as
        /// TwosComplement varints.
        /// </summary>
        private int _index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
