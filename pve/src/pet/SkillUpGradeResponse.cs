/*
 * Returns an optional status flag in a protobuf-net message named SkillUpGradeResponse.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillUpGradeResponse")]
    public class SkillUpGradeResponse : global::ProtoBuf.IExtensible
    {
        public SkillUpGradeResponse() {}

        /// <summary>
        /// Tag 1. Only true is written, so an empty message and a false status decode to the same
        /// object state.
        /// </summary>
        private bool _status;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool status
        {
            get { return _status; }
            set { _status = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Creates the unknown-field store only when protobuf-net asks with createIfMissing set.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
