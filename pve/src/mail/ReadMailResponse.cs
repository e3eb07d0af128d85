/*
 * Response with an optional string, an optional 32-bit integer and a repeated list of
 * lib.IdNumberVo entries under tags 1 to 3. The list is created once and exposed read-only, so
 * decoding appends to it rather than replacing it.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: mail

namespace mail
{
    /// <summary>
    /// list: attachments, int1 type, int2 id, int3 count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReadMailResponse")]
    public class ReadMailResponse : global::ProtoBuf.IExtensible
    {
        public ReadMailResponse() {}

        private string _context = "";
        /// <summary>
        /// The empty string is the default, so empty text is omitted on write and decodes back as
        /// empty, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string context
        {
            get { return _context; }
            set { _context = value; }
        }
        private int _del_time;
        /// <summary>
        /// Zero is the default and is not written; a negative value takes ten bytes as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"del_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int del_time
        {
            get { return _del_time; }
            set { _del_time = value; }
        }
        private readonly global::System.Collections.Generic.List<lib.IdNumberVo> _list = new global::System.Collections.Generic.List<lib.IdNumberVo>();
        /// <summary>
        /// Each element is written as its own tag-3 entry; a missing field leaves the list empty
        /// rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.IdNumberVo> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
