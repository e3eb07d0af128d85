/*
 * Request carrying one optional int, page, under tag 1, with unknown incoming fields kept in the
 * extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveDefendPage")]
    public class ActiveDefendPage : global::ProtoBuf.IExtensible
    {
        public ActiveDefendPage() {}

        private int _page;
        /// <summary>
        /// A page of 0 equals the default and is not written, so the receiver reads 0 from an empty
        /// payload.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
