using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: raid

namespace raid
{
    /// <summary>
    /// The client has loaded the scene it was sent to and is ready for the scene's actors.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoadingSceneSuccess")]
    public class LoadingSceneSuccess : global::ProtoBuf.IExtensible
    {
        public LoadingSceneSuccess() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
