/*
 * Response holding a single optional boolean under tag 1, plus an extension object that keeps
 * unknown fields across a read and re-write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: mail

namespace mail
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HasNewMailResponse")]
    public class HasNewMailResponse : global::ProtoBuf.IExtensible
    {
        public HasNewMailResponse() {}

        private bool _has_new;
        /// <summary>
        /// The default is false, so a false value is not written and an empty payload decodes as
        /// false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"has_new", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
