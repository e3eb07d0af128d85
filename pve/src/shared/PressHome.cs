using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: shared

namespace shared
{
    /// <summary>
    /// Tells the server that the app went to the background (press = true) or came back.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PressHome")]
    public class PressHome : global::ProtoBuf.IExtensible
    {
        public PressHome() {}

        private bool _press;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"press", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool press
        {
            get { return _press; }
            set { _press = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
