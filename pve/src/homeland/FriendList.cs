/*
 * Defines the FriendList message, an int type at tag 1 and a string var at tag 2, and the summary
 * below says how var is read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    /// <summary>
    /// var is the searched role name for a user search, else a "start,count" range.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendList")]
    public class FriendList : global::ProtoBuf.IExtensible
    {
        public FriendList() {}

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// var starts as the empty string, not null, so an unsent var reads back as "". Because the
        /// DefaultValue is also "", an empty var is never written. A range such as "0,20" travels
        /// as that literal text, and the receiver must split and parse it.
        /// </summary>
        private string _var = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"var", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string var
        {
            get { return _var; }
            set { _var = value; }
        }
        /// <summary>
        /// Stores unrecognised fields so they round-trip, and it is created lazily on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
