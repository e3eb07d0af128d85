/*
 * Defines a protobuf contract whose only content is a repeated list of int pets under tag 1. The
 * list is readonly and never null, an empty list writes nothing, and each id is sent as its own
 * varint entry rather than packed.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeOccupyDefend")]
    public class HomeOccupyDefend : global::ProtoBuf.IExtensible
    {
        public HomeOccupyDefend() {}

        private readonly global::System.Collections.Generic.List<int> _pets = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"pets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> pets
        {
            get { return _pets; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
