/*
 * Protobuf-net message with two optional fields: a day number under tag 1 and a VIP flag under tag
 * 2. Its extension object keeps any fields with other tags read from the wire, so they are written
 * back unchanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    /// <summary>
    /// days is one-based.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Receive")]
    public class Receive : global::ProtoBuf.IExtensible
    {
        public Receive() {}

        private int _days;
        /// <summary>
        /// Sent as a varint. protobuf-net leaves out a value equal to the DefaultValue of 0, and
        /// since days is one-based, a reader that sees 0 is looking at an unset or absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int days
        {
            get { return _days; }
            set { _days = value; }
        }
        private bool _is_vip;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_vip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_vip
        {
            get { return _is_vip; }
            set { _is_vip = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
