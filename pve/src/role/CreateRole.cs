/*
 * Request carrying a career number and a role name: career goes out as a varint at tag 1 and name
 * as a length-prefixed UTF-8 string at tag 2, and each is skipped while it is 0 or empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: role

namespace role
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateRole")]
    public class CreateRole : global::ProtoBuf.IExtensible
    {
        public CreateRole() {}

        private int _career;
        /// <summary>
        /// Key byte 0x08; career 3 is sent as 08 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Holds fields with tags this class does not know, so a message that is read and then
        /// written again passes them on.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
