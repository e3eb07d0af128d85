/*
 * Sends one int label at tag 1. Nothing here checks that the value is meaningful.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JoinMatchRoom")]
    public class JoinMatchRoom : global::ProtoBuf.IExtensible
    {
        public JoinMatchRoom() {}

        /// <summary>
        /// A varint that is dropped when it equals the default 0. Sending label 0 is therefore
        /// indistinguishable from sending nothing.
        /// </summary>
        private int _label;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int label
        {
            get { return _label; }
            set { _label = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
