/*
 * Defines a protobuf-net message for one ranking row: a 64-bit id, an integer rank, a name, a
 * RankingType and two integer values. All fields are optional. The integers and name are skipped
 * on the wire when they hold 0 or the empty string, so a row with only a name set encodes as one
 * field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: ranking

namespace ranking
{
    /// <summary>
    /// One leaderboard row; value1 and value2 depend on the board's type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankingInfo")]
    public class RankingInfo : global::ProtoBuf.IExtensible
    {
        public RankingInfo() {}

        private long _id;
        /// <summary>
        /// id is a long sent as a plain varint, so any negative id takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _rank;
        /// <summary>
        /// rank 0 equals the DefaultValue and is not written, so a decoded row without field 2
        /// reads as rank 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private string _name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private RankingType _type;
        /// <summary>
        /// Unlike its neighbours, type has no DefaultValue attribute; it starts at the enum's zero
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RankingType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _value1;
        /// <summary>
        /// value1 and value2 are raw integers; this type gives them no unit and does no range
        /// check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"value1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }
        private int _value2;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"value2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
