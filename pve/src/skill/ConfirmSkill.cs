/*
 * Defines a protobuf message with two optional fields, an int type under tag 1 and a bool has_new
 * under tag 2. Each is omitted on write while it holds its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: skill

namespace skill
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConfirmSkill")]
    public class ConfirmSkill : global::ProtoBuf.IExtensible
    {
        public ConfirmSkill() {}

        private int _type;
        /// <summary>
        /// Type 2 encodes as 08 02, and type 0 is left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private bool _has_new;
        /// <summary>
        /// has_new true adds 10 01 (key 0x10 for a tag-2 varint), so type 2 with has_new true is
        /// the four bytes 08 02 10 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"has_new", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool has_new
        {
            get { return _has_new; }
            set { _has_new = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
