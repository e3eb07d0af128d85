/*
 * Defines a protobuf-net message with two optional fields, a flag and an integer score, each left
 * off the wire when it holds its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// The arena fight ended: won or lost, and the player's league points now.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleFinish")]
    public class SingleFinish : global::ProtoBuf.IExtensible
    {
        public SingleFinish() {}

        private bool _win;
        /// <summary>
        /// false is the default, so a loss is encoded as an absent field 1, and a decoded message
        /// with no field 1 reads as a loss.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool win
        {
            get { return _win; }
            set { _win = value; }
        }
        private int _score;
        /// <summary>
        /// score is sent as a plain varint: 0 is omitted, and a negative score would take ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
