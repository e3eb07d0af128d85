/*
 * Defines a protobuf-net request carrying one string, the birthday. Unknown fields are kept in
 * extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: account

namespace account
{
    /// <summary>
    /// birthday as yyyyMM, e.g. "199507".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AccountBirthdaySet")]
    public class AccountBirthdaySet : global::ProtoBuf.IExtensible
    {
        public AccountBirthdaySet() {}

        /// <summary>
        /// Starts as "" rather than null. With DefaultValue "", an empty birthday is not written,
        /// and the receiver sees the field as unset.
        /// </summary>
        private string _birthday = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"birthday", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
