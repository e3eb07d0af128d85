/*
 * Reply message with one int, scene_id, at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: crossgate

namespace crossgate
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrossAttackResponse")]
    public class CrossAttackResponse : global::ProtoBuf.IExtensible
    {
        public CrossAttackResponse() {}

        private int _scene_id;
        /// <summary>
        /// Omitted from the payload when 0 because of DefaultValue; a negative scene_id would cost
        /// ten bytes as a TwosComplement varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }
        /// <summary>
        /// Store for fields outside this contract, kept through a read-write cycle.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
