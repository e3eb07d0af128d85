/*
 * Summarizes one guild in a battle: its name, a score, and a member count against a cap.
 * BattleSummary holds two of these, as team and rival. Each field is optional and is omitted when
 * it is empty or 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: guild

namespace guild
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildSide")]
    public class GuildSide : global::ProtoBuf.IExtensible
    {
        public GuildSide() {}

        /// <summary>
        /// Starts empty to match DefaultValue(""), so an unnamed side sends no tag 1.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// The side's score is sent as given; this code does not compute it from the BattleMember
        /// scores.
        /// </summary>
        private int _score;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// member and member_max are separate counts, and nothing here requires member to stay at
        /// or below member_max; a side with 20 of 30 is just the values 20 and 30 in tags 3 and 4.
        /// </summary>
        private int _member;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member
        {
            get { return _member; }
            set { _member = value; }
        }
        private int _member_max;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"member_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member_max
        {
            get { return _member_max; }
            set { _member_max = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
