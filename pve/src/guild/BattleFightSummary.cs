/*
 * An empty request message with no fields; as BattleSummary's note says, its answer is a
 * BattleSummary.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: guild

namespace guild
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleFightSummary")]
    public class BattleFightSummary : global::ProtoBuf.IExtensible
    {
        public BattleFightSummary() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
