/*
 * Defines a protobuf-net message with two optional fields: an integer scene_id and a battle_model
 * enum.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// An opponent was found: the fight's map (s_scene_list id) and kind.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleStart")]
    public class SingleStart : global::ProtoBuf.IExtensible
    {
        public SingleStart() {}

        private int _scene_id;
        /// <summary>
        /// A scene_id of 0 matches the DefaultValue and is skipped on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int scene_id
        {
            get { return _scene_id; }
            set { _scene_id = value; }
        }
        /// <summary>
        /// The enum's only member has value 1, so default(pvp_room_battle_model) would be an
        /// unnamed 0. Starting at NORMAL_PVP, and naming it as the DefaultValue, means an absent
        /// field 2 decodes as NORMAL_PVP and that value is never written.
        /// </summary>
        private pvp_room_battle_model _battle_model = pvp_room_battle_model.NORMAL_PVP;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_model", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(pvp_room_battle_model.NORMAL_PVP)]
        public pvp_room_battle_model battle_model
        {
            get { return _battle_model; }
            set { _battle_model = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
