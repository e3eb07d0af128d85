/*
 * Returns a single killed flag as a protobuf-net message under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossReplaceResponse")]
    public class WorldBossReplaceResponse : global::ProtoBuf.IExtensible
    {
        public WorldBossReplaceResponse() {}

        private bool _killed;
        /// <summary>
        /// A boolean encodes as a one-byte varint. False is the default and is not written, so an
        /// empty payload decodes with killed false, the same as an explicit false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"killed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool killed
        {
            get { return _killed; }
            set { _killed = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
