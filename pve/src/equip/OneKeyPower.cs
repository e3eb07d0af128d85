/*
 * Protobuf message with an integer item_id at tag 1 and a bool is_role at tag 2; PowerEquip and
 * PromoteEquip declare the same two fields with the same tags and formats, so equal values encode
 * to identical bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneKeyPower")]
    public class OneKeyPower : global::ProtoBuf.IExtensible
    {
        public OneKeyPower() {}

        private int _item_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        /// <summary>
        /// false is the default and is skipped on write, so only true produces bytes for this
        /// field, a varint 1 under tag 2.
        /// </summary>
        private bool _is_role;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_role", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
