/*
 * Protobuf-net message carrying one optional long group_id under tag 1, with unknown tags kept in
 * the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ApplyGroup")]
    public class ApplyGroup : global::ProtoBuf.IExtensible
    {
        public ApplyGroup() {}

        private long _group_id;
        /// <summary>
        /// Varint-encoded long. A group_id of 0 is the default and is not written, so it decodes
        /// the same as a message without the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long group_id
        {
            get { return _group_id; }
            set { _group_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
