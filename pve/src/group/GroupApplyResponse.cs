/*
 * Defines a protobuf-net message with a 64-bit group_id at tag 1 and a group_name string at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    /// <summary>
    /// Pushed when an application is decided; group_id 0 means no guild.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GroupApplyResponse")]
    public class GroupApplyResponse : global::ProtoBuf.IExtensible
    {
        public GroupApplyResponse() {}

        /// <summary>
        /// Defaults to 0 and is not written at 0, which is the same value an absent field decodes
        /// to.
        /// </summary>
        private long _group_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long group_id
        {
            get { return _group_id; }
            set { _group_id = value; }
        }
        /// <summary>
        /// Starts as an empty string; nothing ties it to group_id, so a name can arrive alongside a
        /// 0 id.
        /// </summary>
        private string _group_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"group_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string group_name
        {
            get { return _group_name; }
            set { _group_name = value; }
        }
        /// <summary>
        /// Keeps unrecognised fields so they are emitted again on encoding.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
