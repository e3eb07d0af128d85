/*
 * Protobuf message with one bool, state, under tag 1, laid out the same as PowerEquipResponse.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PromoteEquipResponse")]
    public class PromoteEquipResponse : global::ProtoBuf.IExtensible
    {
        public PromoteEquipResponse() {}

        /// <summary>
        /// Because the declared default is false, reading an empty body yields state false, exactly
        /// as an explicit false would.
        /// </summary>
        private bool _state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool state
        {
            get { return _state; }
            set { _state = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
