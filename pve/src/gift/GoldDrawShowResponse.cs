/*
 * Reply with two ints, daily_count on tag 1 and position on tag 2, each optional and
 * varint-encoded.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoldDrawShowResponse")]
    public class GoldDrawShowResponse : global::ProtoBuf.IExtensible
    {
        public GoldDrawShowResponse() {}

        /// <summary>
        /// A daily_count of 0 equals the DefaultValue and is not written, so a 0 on the reading
        /// side can mean either a zero count or an unsent field; a count of 2 is written as 0x08
        /// 0x02.
        /// </summary>
        private int _daily_count;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"daily_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int daily_count
        {
            get { return _daily_count; }
            set { _daily_count = value; }
        }
        /// <summary>
        /// position uses the same tag 2 as GoldDrawResponse.position, key byte 0x10, and is skipped
        /// at 0.
        /// </summary>
        private int _position;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
