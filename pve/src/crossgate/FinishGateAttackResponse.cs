/*
 * Message with a bool at tag 1 and a repeated lib.Item at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: crossgate

namespace crossgate
{
    /// <summary>
    /// The end of a gate fight, pushed by the server: won or lost, and what a win gave.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FinishGateAttackResponse")]
    public class FinishGateAttackResponse : global::ProtoBuf.IExtensible
    {
        public FinishGateAttackResponse() {}

        private bool _win;
        /// <summary>
        /// DefaultValue(false) means false is never written; a payload with only items and no win
        /// field decodes with win false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool win
        {
            get { return _win; }
            set { _win = value; }
        }
        /// <summary>
        /// Never null, and empty when nothing was given; each lib.Item is a nested message appended
        /// in wire order. Nothing in this class ties list to win, so a reader gets whatever items
        /// were sent regardless of the flag.
        /// </summary>
        private readonly global::System.Collections.Generic.List<lib.Item> _list = new global::System.Collections.Generic.List<lib.Item>();
        [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.Item> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
