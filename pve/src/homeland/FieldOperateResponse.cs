/*
 * Mirrors FieldOperate field for field, with the same names, types and tags 1 to 4, so bytes
 * written for either message decode cleanly as the other.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FieldOperateResponse")]
    public class FieldOperateResponse : global::ProtoBuf.IExtensible
    {
        public FieldOperateResponse() {}

        private long _role_id;
        /// <summary>
        /// role_id is the only long field, and fields 2 to 4 carry 32-bit ints. Any field equal to
        /// 0 is omitted when written and reads back as 0 when missing, so a reply that writes
        /// nothing still decodes to all zeros.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private int _field_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"field_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int field_id
        {
            get { return _field_id; }
            set { _field_id = value; }
        }
        private int _operate_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"operate_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int operate_id
        {
            get { return _operate_id; }
            set { _operate_id = value; }
        }
        private int _operate_var;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"operate_var", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int operate_var
        {
            get { return _operate_var; }
            set { _operate_var = value; }
        }
        /// <summary>
        /// Keeps unknown fields from a newer sender so they are written back out unchanged. It
        /// stays null until GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
