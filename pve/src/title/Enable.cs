/*
 * Defines a protobuf-net request carrying one title_id at tag 1 as a signed varint. Because of the
 * DefaultValue attribute, a title_id of 0 is left out entirely, and the encoded message is then
 * empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: title

namespace title
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Enable")]
    public class Enable : global::ProtoBuf.IExtensible
    {
        public Enable() {}

        private int _title_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int title_id
        {
            get { return _title_id; }
            set { _title_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
