/*
 * Carries one pet_id int at tag 1 in a protobuf-net message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Evolution")]
    public class Evolution : global::ProtoBuf.IExtensible
    {
        public Evolution() {}

        /// <summary>
        /// Omitted when zero, so an empty encoding decodes to pet_id 0; pet_id 150 encodes as 0x08
        /// 0x96 0x01, the value needing two varint bytes because it exceeds 127.
        /// </summary>
        private int _pet_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pet_id
        {
            get { return _pet_id; }
            set { _pet_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
