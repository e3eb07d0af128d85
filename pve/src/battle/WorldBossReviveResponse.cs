/*
 * Returns an ActorInfo, a lib.Position and a lib.Rotation as a protobuf-net message, all three
 * embedded messages under tags 1 to 3. ActorInfo is nested here and carries only a long id. Each
 * embedded part is written only when non-null and stays null when absent, so a reader must check
 * all three before use.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossReviveResponse")]
    public class WorldBossReviveResponse : global::ProtoBuf.IExtensible
    {
        public WorldBossReviveResponse() {}

        private ActorInfo _actor;
        /// <summary>
        /// Refers to the nested ActorInfo below, not to any outer type of the same name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ActorInfo actor
        {
            get { return _actor; }
            set { _actor = value; }
        }
        private lib.Position _position;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public lib.Position position
        {
            get { return _position; }
            set { _position = value; }
        }
        private lib.Rotation _rotation;
        /// <summary>
        /// Position and rotation arrive as separate fields, and either may be present without the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public lib.Rotation rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActorInfo")]
        public class ActorInfo : global::ProtoBuf.IExtensible
        {
            public ActorInfo() {}

            private long _id;
            /// <summary>
            /// A zero id is omitted, so an ActorInfo holding only a zero id still encodes as an
            /// empty embedded message rather than being dropped.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long id
            {
                get { return _id; }
                set { _id = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
