/*
 * An empty protobuf-net message: with no declared fields it serializes to zero bytes, so its type
 * alone is its whole content.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// Opens the chaos battle screen.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChaosPage")]
    public class ChaosPage : global::ProtoBuf.IExtensible
    {
        public ChaosPage() {}

        /// <summary>
        /// Keeps any received fields that this class does not declare; the object is only created
        /// when asked for.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
