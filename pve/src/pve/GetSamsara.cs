/*
 * Request message with one optional field, type, which is an enum from gift written as a varint of
 * its numeric value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetSamsara")]
    public class GetSamsara : global::ProtoBuf.IExtensible
    {
        private gift.ActivityType _type;

		public GetSamsara() {}

        /// <summary>
        /// Because the declared default is ActivityType.Default, that value is not written. A
        /// reader that finds no field keeps the zero-initialised backing field, which equals
        /// ActivityType.Default only if that member's number is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(gift.ActivityType.Default)]
        //type: 和 ActivityType保持一致
        public gift.ActivityType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
