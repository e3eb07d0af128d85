/*
 * Reply with a repeated LabInfo at tag 1, each a length-prefixed pair of ints: filter at tag 1 and
 * name at tag 2. The filter has the same name and type as the filter in FindByType and Buy, and
 * both LabInfo fields are skipped while 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: shop

namespace shop
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindShopLabResponse")]
    public class FindShopLabResponse : global::ProtoBuf.IExtensible
    {
        public FindShopLabResponse() {}

        /// <summary>
        /// Readonly and never null; reading appends one LabInfo per tag-1 entry in wire order, and
        /// an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LabInfo> _list = new global::System.Collections.Generic.List<LabInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LabInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// name is a text id.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LabInfo")]
        public class LabInfo : global::ProtoBuf.IExtensible
        {
            public LabInfo() {}

            /// <summary>
            /// A filter of 0 is not written, so an entry with filter 0 and name 0 is an empty
            /// sub-message: key 0x0A followed by length 0.
            /// </summary>
            private int _filter;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"filter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int filter
            {
                get { return _filter; }
                set { _filter = value; }
            }
            /// <summary>
            /// Unlike the name fields in the role messages, this is an int sent as a varint under
            /// key byte 0x10, not a string; name 1200 goes out as 10 B0 09.
            /// </summary>
            private int _name;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int name
            {
                get { return _name; }
                set { _name = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
