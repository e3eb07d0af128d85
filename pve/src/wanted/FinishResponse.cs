/*
 * Defines the message reporting how a wanted fight ended: a win flag, the ranking before and
 * after, gold and denounce rewards, and the target's career and name. Every field is optional with
 * a declared default. A message carrying none of them therefore reads back as false, zeros and a
 * non-null empty name. Tags 1 to 7 fix the wire layout, so renumbering them would break reading of
 * data written with the old numbers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: wanted

namespace wanted
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FinishResponse")]
    public class FinishResponse : global::ProtoBuf.IExtensible
    {
        public FinishResponse() {}

        private bool _win;
        /// <summary>
        /// The bool is sent as varint 0 or 1. False equals the default and is not written, so a
        /// loss and an absent field cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool win
        {
            get { return _win; }
            set { _win = value; }
        }
        private int _old_ranking;
        /// <summary>
        /// The old and new rankings are stored separately. A move from 12 to 9 arrives as two
        /// values, and nothing here computes or checks the difference.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"old_ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int old_ranking
        {
            get { return _old_ranking; }
            set { _old_ranking = value; }
        }
        private int _new_ranking;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"new_ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int new_ranking
        {
            get { return _new_ranking; }
            set { _new_ranking = value; }
        }
        private int _reward_gold;
        /// <summary>
        /// The gold and denounce rewards are independent varints. When both are 0, neither is
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_gold
        {
            get { return _reward_gold; }
            set { _reward_gold = value; }
        }
        private int _reward_denounce;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reward_denounce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward_denounce
        {
            get { return _reward_denounce; }
            set { _reward_denounce = value; }
        }
        private int _target_career;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"target_career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int target_career
        {
            get { return _target_career; }
            set { _target_career = value; }
        }
        /// <summary>
        /// The field initializer makes a message without tag 7 read back as a non-null string.
        /// </summary>
        private string _target_name = "";
        /// <summary>
        /// Strings use the length-delimited wire type: key byte 58 from (7 &lt;&lt; 3) | 2, then
        /// the UTF-8 byte count, then the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"target_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string target_name
        {
            get { return _target_name; }
            set { _target_name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
