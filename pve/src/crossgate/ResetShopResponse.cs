/*
 * Reply message with a repeated int list, shop_ids, at tag 1; unlike FindShopResponse it carries
 * no number field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: crossgate

namespace crossgate
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResetShopResponse")]
    public class ResetShopResponse : global::ProtoBuf.IExtensible
    {
        public ResetShopResponse() {}

        /// <summary>
        /// Never null; entries are written one varint each, unpacked, and an empty list writes
        /// nothing for tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _shop_ids = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"shop_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> shop_ids
        {
            get { return _shop_ids; }
        }
        /// <summary>
        /// Holds unknown fields across round trips.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
