/*
 * Carries a single boss hp number under tag 1 of a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    /// <summary>
    /// The boss HP lost since the last sync.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossSync")]
    public class WorldBossSync : global::ProtoBuf.IExtensible
    {
        public WorldBossSync() {}

        private int _boss_hp_now;
        /// <summary>
        /// A varint-encoded int. Zero equals the default and is not written, so a payload with no
        /// tag 1 reads back as zero. Negative values encode as ten-byte varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boss_hp_now", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int boss_hp_now
        {
            get { return _boss_hp_now; }
            set { _boss_hp_now = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
