/*
 * Defines the protobuf-net login request. It carries a token, device, platform and OS details,
 * extra info and a push token as tagged fields 1 to 7. Every field is optional. A value equal to
 * its default, "" for strings and 0 for ints, is left off the wire, and a missing field reads back
 * as that default. Fields the class does not declare are kept in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: account

namespace account
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Login")]
    public class Login : global::ProtoBuf.IExtensible
    {
        public Login() {}

        private string _token = "";
        /// <summary>
        /// The tag numbers 1 to 7, not the property names, identify fields on the wire. Changing a
        /// tag breaks exchange with peers that keep the old one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        private string _device_info = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"device_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device_info
        {
            get { return _device_info; }
            set { _device_info = value; }
        }
        private int _platform;
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a negative platform takes ten bytes
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private int _os_type;
        /// <summary>
        /// os_type uses the same plain varint encoding as platform; 0 is its default and is not
        /// sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"os_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int os_type
        {
            get { return _os_type; }
            set { _os_type = value; }
        }
        private string _os = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string os
        {
            get { return _os; }
            set { _os = value; }
        }
        private string _extra_info = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"extra_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string extra_info
        {
            get { return _extra_info; }
            set { _extra_info = value; }
        }
        private string _push_token = "";
        /// <summary>
        /// push_token starts as "", so an unset token is omitted from the message rather than sent
        /// empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"push_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string push_token
        {
            get { return _push_token; }
            set { _push_token = value; }
        }
        /// <summary>
        /// Stores tagged fields received from a newer peer so they round-trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
