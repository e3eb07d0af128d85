/*
 * Defines HomeChestReceive, a message with no fields of its own. It encodes to zero bytes and only
 * keeps any unknown fields it is decoded with.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeChestReceive")]
    public class HomeChestReceive : global::ProtoBuf.IExtensible
    {
        public HomeChestReceive() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
