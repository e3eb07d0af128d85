using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProfileInfoResponse")]
    public class ProfileInfoResponse : global::ProtoBuf.IExtensible
    {
        public ProfileInfoResponse() {}

        private contact.RelationLevel _friend_relation_level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friend_relation_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public contact.RelationLevel friend_relation_level
        {
            get { return _friend_relation_level; }
            set { _friend_relation_level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
