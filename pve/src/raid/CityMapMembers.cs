/*
 * Defines a protobuf-net message with no fields. An encoded instance is empty apart from any
 * unknown fields kept from an earlier decode.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: raid

namespace raid
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CityMapMembers")]
    public class CityMapMembers : global::ProtoBuf.IExtensible
    {
        public CityMapMembers() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
