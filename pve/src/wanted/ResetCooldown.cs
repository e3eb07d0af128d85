/*
 * A protobuf-net message of the wanted package that declares no fields, so an instance writes no
 * bytes of its own.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: wanted

namespace wanted
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResetCooldown")]
    public class ResetCooldown : global::ProtoBuf.IExtensible
    {
        public ResetCooldown() {}

        /// <summary>
        /// protobuf-net keeps fields read from the wire that the class does not declare here, and
        /// writes them back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
