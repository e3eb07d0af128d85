/*
 * A protobuf-net message carrying one int, score, on field 1 as a plain varint; the summary gives
 * its meaning.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// The player's points in the chaos battle.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChaosScore")]
    public class ChaosScore : global::ProtoBuf.IExtensible
    {
        public ChaosScore() {}

        /// <summary>
        /// A score of 0 is omitted, which leaves the message empty. For example, 300 encodes as
        /// 0x08 0xAC 0x02, and a negative score would take ten bytes.
        /// </summary>
        private int _score;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
