/*
 * Request for the items of one shop, narrowed by an int filter at tag 1 and a shop_type at tag 2,
 * both varints left out when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: shop

namespace shop
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindByType")]
    public class FindByType : global::ProtoBuf.IExtensible
    {
        public FindByType() {}

        /// <summary>
        /// Matches FindShopLabResponse.LabInfo.filter by name and type; a filter of 0 is not sent
        /// and reads back as 0.
        /// </summary>
        private int _filter;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int filter
        {
            get { return _filter; }
            set { _filter = value; }
        }
        /// <summary>
        /// Tag 2 here, but tag 4 in Buy and tag 1 in FindShopLab: each message numbers its own
        /// fields.
        /// </summary>
        private int _shop_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shop_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shop_type
        {
            get { return _shop_type; }
            set { _shop_type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
