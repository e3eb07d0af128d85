/*
 * Defines the reply to a wanted challenge as a protobuf-net message whose single optional field is
 * a scene id. Unrecognised fields are kept in an extension object for round trips.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: wanted

namespace wanted
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChallengeResposne")]
    public class ChallengeResposne : global::ProtoBuf.IExtensible
    {
        public ChallengeResposne() {}

        private int _scene_id;
        /// <summary>
        /// TwosComplement writes a negative scene_id sign-extended to 64 bits, taking ten bytes.
        /// The default 0 is left off the wire, so a missing field and 0 read the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
