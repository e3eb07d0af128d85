/*
 * Protobuf-net message returning one BuildType under tag 1, the same layout as BuildUpgrade, plus
 * an extension object for unknown tags.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildUpgradeResponse")]
    public class BuildUpgradeResponse : global::ProtoBuf.IExtensible
    {
        public BuildUpgradeResponse() {}

        /// <summary>
        /// Because BuildType is empty, this field can only hold unnamed values cast from integers.
        /// It carries no DefaultValue attribute.
        /// </summary>
        private BuildType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BuildType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
