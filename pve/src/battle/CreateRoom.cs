/*
 * Carries a team room creation request as a protobuf-net message: field 1 names the activity the
 * room is for, and field 2 is the intimate flag. A server reads them by these field numbers, as
 * the stub server's "when" rules do.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    /// <summary>
    /// intimate: the room is hidden from the room list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateRoom")]
    public class CreateRoom : global::ProtoBuf.IExtensible
    {
        public CreateRoom() {}

        private gift.ActivityType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public gift.ActivityType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private bool _intimate;
        /// <summary>
        /// Because the default is false, protobuf-net leaves a false value off the wire, so an
        /// absent field 2 means a room that is listed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"intimate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool intimate
        {
            get { return _intimate; }
            set { _intimate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
