/*
 * Empty protobuf message: it declares no fields, so a serialized CatShow is zero bytes, and any
 * fields it receives are kept in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CatShow")]
    public class CatShow : global::ProtoBuf.IExtensible
    {
        public CatShow() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
