/*
 * Message with no fields of its own. Serialised alone it is an empty payload; any unknown fields
 * read in are kept in extensionObject.
 */
using System;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SamsaraAutoFight")]
    public class SamsaraAutoFight : global::ProtoBuf.IExtensible
    {
		public SamsaraAutoFight() {}

        private global::ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
