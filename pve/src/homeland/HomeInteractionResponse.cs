/*
 * Defines HomeInteractionResponse, an int type at tag 1 and a target_name string at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeInteractionResponse")]
    public class HomeInteractionResponse : global::ProtoBuf.IExtensible
    {
        public HomeInteractionResponse() {}

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// target_name starts as "" rather than null, and an empty name is not written, so a reply
        /// without tag 2 reads back as an empty string. Here the name sits at tag 2, while
        /// HomeInteraction puts target_id at tag 1, so the two messages do not share a layout
        /// beyond their int type field.
        /// </summary>
        private string _target_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string target_name
        {
            get { return _target_name; }
            set { _target_name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
