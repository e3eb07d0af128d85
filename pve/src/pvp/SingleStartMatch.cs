/*
 * Defines a protobuf-net message of two optional flags, match and friendly, each sent only when
 * true.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// match: true starts looking for an opponent, false stops; friendly: a match that counts no points.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleStartMatch")]
    public class SingleStartMatch : global::ProtoBuf.IExtensible
    {
        public SingleStartMatch() {}

        private bool _match;
        /// <summary>
        /// false is the default, so a stop request encodes with no field 1 at all. An empty message
        /// therefore means stop and not friendly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"match", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool match
        {
            get { return _match; }
            set { _match = value; }
        }
        private bool _friendly;
        /// <summary>
        /// friendly is read independently of match; nothing in this type ties the two flags
        /// together, so friendly can be true on a stop request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendly", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool friendly
        {
            get { return _friendly; }
            set { _friendly = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
