/*
 * Defines a protobuf-net message with no fields of its own, so only its type carries meaning.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// Opens the single arena screen.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SinglePvp")]
    public class SinglePvp : global::ProtoBuf.IExtensible
    {
        public SinglePvp() {}

        /// <summary>
        /// Keeps unknown fields read while decoding so they are written again on the next encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
