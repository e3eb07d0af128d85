/*
 * A one-flag protobuf-net message carrying only the diamond boolean under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossRevive")]
    public class WorldBossRevive : global::ProtoBuf.IExtensible
    {
        public WorldBossRevive() {}

        private bool _diamond;
        /// <summary>
        /// False is the default and is omitted, so the reader cannot tell a message without tag 1
        /// from one sending false. Only true adds bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
