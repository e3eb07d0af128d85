/*
 * Carries a float time and a repeated list of lib.IdNumberVo entries, digs, in a protobuf-net
 * message named ReceiveDigResponse.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pet

namespace pet
{
    /// <summary>
    /// digs: one reward each, int1 item type, int2 item id, int3 count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveDigResponse")]
    public class ReceiveDigResponse : global::ProtoBuf.IExtensible
    {
        public ReceiveDigResponse() {}

        /// <summary>
        /// Tag 1 is written as a 4-byte fixed field. A value of 0.0 matches the DefaultValue and is
        /// not written.
        /// </summary>
        private float _time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// The list is created once and has no setter, so protobuf-net appends decoded entries to
        /// it. Merging into an existing instance adds to the old entries instead of replacing them,
        /// and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<lib.IdNumberVo> _digs = new global::System.Collections.Generic.List<lib.IdNumberVo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"digs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.IdNumberVo> digs
        {
            get { return _digs; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
