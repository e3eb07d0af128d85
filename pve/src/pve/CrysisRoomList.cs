/*
 * A protobuf-net contract with two unsigned varints, a page number and a page size, used to
 * request one page of a list.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    /// <summary>
    /// page_num counts from 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrysisRoomList")]
    public class CrysisRoomList : global::ProtoBuf.IExtensible
    {
        public CrysisRoomList() {}

        /// <summary>
        /// Zero is the default and is never written, so a request for the first page has no
        /// page_num field on the wire.
        /// </summary>
        private uint _page_num;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint page_num
        {
            get { return _page_num; }
            set { _page_num = value; }
        }
        /// <summary>
        /// page_size also defaults to zero and this class does not reject it, so an unset size is
        /// sent as an absent field that reads back as zero.
        /// </summary>
        private uint _page_size;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint page_size
        {
            get { return _page_size; }
            set { _page_size = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
