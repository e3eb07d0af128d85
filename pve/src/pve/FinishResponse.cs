/*
 * Reports one boolean outcome at tag 1 as a protobuf-net message. Undeclared tags are kept in the
 * extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FinishResponse")]
    public class FinishResponse : global::ProtoBuf.IExtensible
    {
        public FinishResponse() {}

        /// <summary>
        /// False equals the DefaultValue and is never written. A missing field and an explicit
        /// false therefore both read as false, and only true reaches the wire.
        /// </summary>
        private bool _win;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool win
        {
            get { return _win; }
            set { _win = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
