/*
 * Defines a protobuf contract carrying a single 64-bit target_id under tag 1. A target of 0 equals
 * the default and is not written, which leaves an empty payload, so the receiver reads 0 either
 * way.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeOccupyEnter")]
    public class HomeOccupyEnter : global::ProtoBuf.IExtensible
    {
        public HomeOccupyEnter() {}

        private long _target_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long target_id
        {
            get { return _target_id; }
            set { _target_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
