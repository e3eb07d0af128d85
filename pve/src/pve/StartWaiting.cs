/*
 * Message with no fields of its own. With no kept unknown fields it serialises to zero bytes, so a
 * receiver gets nothing from it but its type.
 */
using System;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StartWaiting")]
    public class StartWaiting : global::ProtoBuf.IExtensible
    {
		public StartWaiting() {}

        private global::ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
