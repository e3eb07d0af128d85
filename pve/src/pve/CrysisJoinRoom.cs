/*
 * A protobuf-net contract holding one string, label, the same text field that
 * CrysisRoomListResponse.Info and CrysisQuickJoinResponse carry.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrysisJoinRoom")]
    public class CrysisJoinRoom : global::ProtoBuf.IExtensible
    {
        public CrysisJoinRoom() {}

        /// <summary>
        /// Starts as the empty string, which matches the default, so an unset label is omitted and
        /// reads back as empty rather than null.
        /// </summary>
        private string _label = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string label
        {
            get { return _label; }
            set { _label = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
