/*
 * Protobuf-net message answering with an int id under tag 1 and a repeated list of lib.Item under
 * tag 2. Fields with unknown tags go to the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveNormalLuckyResponse")]
    public class ReceiveNormalLuckyResponse : global::ProtoBuf.IExtensible
    {
        public ReceiveNormalLuckyResponse() {}

        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Getter-only and created with the object, so it is never null. An empty list writes
        /// nothing, and decoding into a used instance appends to what is already there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<lib.Item> _items = new global::System.Collections.Generic.List<lib.Item>();
        [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.Item> items
        {
            get { return _items; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
