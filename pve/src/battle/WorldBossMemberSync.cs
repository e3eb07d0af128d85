/*
 * Pushes a single member count as a one-field protobuf-net message under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossMemberSync")]
    public class WorldBossMemberSync : global::ProtoBuf.IExtensible
    {
        public WorldBossMemberSync() {}

        private int _member;
        /// <summary>
        /// Varint encoded. A count of zero is omitted on write and restored as zero on read, so an
        /// empty message and one reporting zero members decode the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member
        {
            get { return _member; }
            set { _member = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
