/*
 * Defines a protobuf-net request carrying a single string, password, as field tag 1. Unknown
 * fields are kept in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: account

namespace account
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModifyBindPassword")]
    public class ModifyBindPassword : global::ProtoBuf.IExtensible
    {
        public ModifyBindPassword() {}

        private string _password = "";
        /// <summary>
        /// Starts as "" rather than null. With DefaultValue "", an empty password is left off the
        /// wire and reads back as "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
