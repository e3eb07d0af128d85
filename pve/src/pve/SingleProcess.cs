/*
 * Message with no fields of its own. It serialises to an empty payload unless unknown fields from
 * an earlier read were kept in extensionObject.
 */
using System;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SingleProcess")]
    public class SingleProcess : global::ProtoBuf.IExtensible
    {
		public SingleProcess() {}

        private global::ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
