/*
 * Reply message with one repeated lib.Item field at tag 1, the same layout as the list in
 * FinishGateAttackResponse.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: crossgate

namespace crossgate
{
    /// <summary>
    /// The reward received for the gates passed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveGateResponse")]
    public class ReceiveGateResponse : global::ProtoBuf.IExtensible
    {
        public ReceiveGateResponse() {}

        /// <summary>
        /// Readonly and created with the object, so it is never null; an empty reward decodes to an
        /// empty list and items keep the order they were sent in.
        /// </summary>
        private readonly global::System.Collections.Generic.List<lib.Item> _list = new global::System.Collections.Generic.List<lib.Item>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.Item> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
