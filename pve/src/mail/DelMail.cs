/*
 * Protobuf-net message carrying a 64-bit id at tag 1, written as a varint and omitted when it is
 * zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: mail

namespace mail
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DelMail")]
    public class DelMail : global::ProtoBuf.IExtensible
    {
        public DelMail() {}

        /// <summary>
        /// An id of 0 is not written, so a message holding 0 decodes the same as one with no id at
        /// all.
        /// </summary>
        private long _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
