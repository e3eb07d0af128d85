using System;
using System.Collections.Generic;
using lib;
using ProtoBuf;

namespace battle
{
    [Serializable, ProtoContract(Name=@"BossAttackBoxResponse")]
    public class BossAttackBoxResponse : IExtensible
    {
        /// <summary>
        /// Holds fields that protobuf-net read but that match no member here, so they can be
        /// written back out unchanged.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Readonly with a getter-only property, so protobuf-net adds decoded items to this
        /// existing list.
        /// </summary>
        private readonly List<Item> _items = new List<Item>();
        [ProtoMember(1, DataFormat=DataFormat.Default, Name=@"items")]
        public List<Item> items
        {
            get
            {
                return this._items;
            }
        }

        /// <summary>
        /// Creates the extension store only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
