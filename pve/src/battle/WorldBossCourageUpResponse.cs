/*
 * Holds a role id, a courage_up amount and a time value as a protobuf-net message under tags 1 to
 * 3. All three default to zero, and any field left at zero is dropped from the encoded bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossCourageUpResponse")]
    public class WorldBossCourageUpResponse : global::ProtoBuf.IExtensible
    {
        public WorldBossCourageUpResponse() {}

        private long _role_id;
        /// <summary>
        /// A long, unlike the int fields that follow, so role ids beyond 32 bits survive the round
        /// trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private int _courage_up;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"courage_up", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int courage_up
        {
            get { return _courage_up; }
            set { _courage_up = value; }
        }
        private int _time;
        /// <summary>
        /// This class does not fix the unit of time, so sender and receiver must agree on it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time
        {
            get { return _time; }
            set { _time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
