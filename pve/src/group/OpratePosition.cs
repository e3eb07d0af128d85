/*
 * Request message that pairs a role_id with a GroupPosition value. The two fields are independent;
 * nothing here checks that the role or the position exists.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpratePosition")]
    public class OpratePosition : global::ProtoBuf.IExtensible
    {
        public OpratePosition() {}

        /// <summary>
        /// A 64-bit varint in tag 1, omitted when it is 0, the default.
        /// </summary>
        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// Nothing initializes this field, so it starts at the enum's zero value; unlike the other
        /// fields it has no DefaultValue attribute.
        /// </summary>
        private GroupPosition _position;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GroupPosition position
        {
            get { return _position; }
            set { _position = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
