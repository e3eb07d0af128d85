/*
 * Defines a protobuf-net message with no fields, so its encoded form is empty unless unknown
 * fields were kept from an earlier decode; the type alone carries the meaning.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeaveRoom")]
    public class LeaveRoom : global::ProtoBuf.IExtensible
    {
        public LeaveRoom() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
