/*
 * Carries two long ids, from_id as field 1 and to_id as field 2, both optional varints skipped
 * when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: card

namespace card
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UseCard")]
    public class UseCard : global::ProtoBuf.IExtensible
    {
        public UseCard() {}

        /// <summary>
        /// from_id and to_id share one type, so the compiler will not catch them being swapped;
        /// only the field number tells them apart on the wire.
        /// </summary>
        private long _from_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"from_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long from_id
        {
            get { return _from_id; }
            set { _from_id = value; }
        }
        /// <summary>
        /// A to_id of 1 encodes as 10 01; an unset to_id reads back as 0.
        /// </summary>
        private long _to_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"to_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long to_id
        {
            get { return _to_id; }
            set { _to_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
