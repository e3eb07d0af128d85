/*
 * A protobuf-net message holding one bool, match, on field 1, whose sense the summary gives.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// true starts matching for the chaos battle, false stops.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChaosMatch")]
    public class ChaosMatch : global::ProtoBuf.IExtensible
    {
        public ChaosMatch() {}

        /// <summary>
        /// Because of DefaultValue(false), protobuf-net writes nothing when match is false. The
        /// stop request is therefore an empty payload that a receiver reads back as false, while
        /// true encodes as the two bytes 0x08 0x01.
        /// </summary>
        private bool _match;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"match", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool match
        {
            get { return _match; }
            set { _match = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
