/*
 * Defines a protobuf-net message with the same two-integer layout as FindGroupAll: opera_start at
 * tag 1 and opera_lengh at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindGroupByMoney")]
    public class FindGroupByMoney : global::ProtoBuf.IExtensible
    {
        public FindGroupByMoney() {}

        /// <summary>
        /// Defaults to 0 and is omitted from the encoding when 0, so a sender cannot mark a 0
        /// explicitly; a reader sees 0 either way.
        /// </summary>
        private int _opera_start;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"opera_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opera_start
        {
            get { return _opera_start; }
            set { _opera_start = value; }
        }
        private int _opera_lengh;
        /// <summary>
        /// Same rule as opera_start. With TwosComplement, a negative value becomes a ten-byte
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"opera_lengh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opera_lengh
        {
            get { return _opera_lengh; }
            set { _opera_lengh = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
