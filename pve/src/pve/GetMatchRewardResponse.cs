/*
 * Protocol Buffers message whose field 1 is a list of lib.Item entries, with an extension slot for
 * fields not declared here.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace pve
{
    [Serializable, ProtoContract(Name="GetMatchRewardResponse")]
    public class GetMatchRewardResponse : IExtensible
    {
        private IExtension extensionObject;
        
        /// <summary>
        /// Readonly and created at construction, so the list is never null; with no setter,
        /// deserialization adds entries to this instance.
        /// </summary>
        private readonly List<lib.Item> _items = new List<lib.Item>();
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, DataFormat=DataFormat.Default, Name="items")]
        public List<lib.Item> items
        {
            get
            {
                return this._items;
            }
        }
    }
}
