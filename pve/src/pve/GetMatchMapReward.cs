/*
 * Sends one int, drop_id, at tag 1. Nothing here checks that the id refers to anything.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMatchMapReward")]
    public class GetMatchMapReward : global::ProtoBuf.IExtensible
    {
        public GetMatchMapReward() {}

        /// <summary>
        /// Written as a varint only when it is nonzero. A negative id takes ten bytes because of
        /// sign extension, and an omitted field reads back as 0.
        /// </summary>
        private int _drop_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"drop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int drop_id
        {
            get { return _drop_id; }
            set { _drop_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
