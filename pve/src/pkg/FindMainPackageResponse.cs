/*
 * Protobuf-net message holding a repeated list of ItemInfo entries at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pkg

namespace pkg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindMainPackageResponse")]
    public class FindMainPackageResponse : global::ProtoBuf.IExtensible
    {
        public FindMainPackageResponse() {}

        private readonly global::System.Collections.Generic.List<ItemInfo> _list = new global::System.Collections.Generic.List<ItemInfo>();
        /// <summary>
        /// The list is created with the object and has no setter, so protobuf-net appends decoded
        /// entries to it in wire order. An empty list writes nothing and decodes as empty, never
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
