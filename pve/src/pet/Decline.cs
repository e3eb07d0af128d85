/*
 * Carries a pet_id int and a diamond flag at tags 1 and 2; both are dropped on encode when zero or
 * false.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Decline")]
    public class Decline : global::ProtoBuf.IExtensible
    {
        public Decline() {}

        /// <summary>
        /// Varint-encoded; pet_id 0 is not sent, so a receiver reads a missing id as 0, the same as
        /// an explicit 0.
        /// </summary>
        private int _pet_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pet_id
        {
            get { return _pet_id; }
            set { _pet_id = value; }
        }
        /// <summary>
        /// Encoded as varint 0 or 1 under key 0x10, but only true ever reaches the wire, as 0x10
        /// 0x01.
        /// </summary>
        private bool _diamond;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
