using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    /// <summary>
    /// Asks for the player's dungeon challenge counts before a room is created.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChallengeInfo")]
    public class ChallengeInfo : global::ProtoBuf.IExtensible
    {
        public ChallengeInfo() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
