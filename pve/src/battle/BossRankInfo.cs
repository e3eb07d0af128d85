/*
 * Holds one ranking row as five optional fields: role_id, rank, nick_name, hurt and battle_point.
 * BossEndRanking and BossPageResponse use this one class both for list entries and for a player's
 * own row, so a single wire format serves every case.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    /// <summary>
    /// One row of a boss damage ranking.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossRankInfo")]
    public class BossRankInfo : global::ProtoBuf.IExtensible
    {
        public BossRankInfo() {}

        /// <summary>
        /// A long varint; a role_id of 0 is not written and reads back as 0.
        /// </summary>
        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// An int varint held apart from a row's position in any list; a rank of 0 is not written.
        /// </summary>
        private int _rank;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private string _nick_name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nick_name
        {
            get { return _nick_name; }
            set { _nick_name = value; }
        }
        /// <summary>
        /// Being a long, this holds damage totals above 2,147,483,647, which the int battle_point
        /// beside it could not.
        /// </summary>
        private long _hurt;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long hurt
        {
            get { return _hurt; }
            set { _hurt = value; }
        }
        /// <summary>
        /// An int varint with 0 as its DefaultValue, so a zero battle_point leaves field 5 off the
        /// wire.
        /// </summary>
        private int _battle_point;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battle_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battle_point
        {
            get { return _battle_point; }
            set { _battle_point = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
