/*
 * Protobuf message with a single bool, is_role, at tag 1; unlike PowerEquip, where is_role is tag
 * 2, here the flag sits at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceivePowerReward")]
    public class ReceivePowerReward : global::ProtoBuf.IExtensible
    {
        public ReceivePowerReward() {}

        /// <summary>
        /// Only true is put on the wire; an absent tag 1 reads back as false.
        /// </summary>
        private bool _is_role;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_role
        {
            get { return _is_role; }
            set { _is_role = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
