/*
 * Request message with no fields of its own, so a new instance serializes to no bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: crossgate

namespace crossgate
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveGate")]
    public class ReceiveGate : global::ProtoBuf.IExtensible
    {
        public ReceiveGate() {}

        /// <summary>
        /// Created only when protobuf-net asks with createIfMissing, keeping unknown fields through
        /// a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
