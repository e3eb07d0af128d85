/*
 * Request message carrying one int, npc_id, at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: dialogue

namespace dialogue
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DialogueNPC")]
    public class DialogueNPC : global::ProtoBuf.IExtensible
    {
        public DialogueNPC() {}

        private int _npc_id;
        /// <summary>
        /// Not written when 0 because of DefaultValue, so an npc_id of 0 reads back the same as one
        /// never set; TwosComplement makes it a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int npc_id
        {
            get { return _npc_id; }
            set { _npc_id = value; }
        }
        /// <summary>
        /// Lazily created store for fields outside this contract.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
