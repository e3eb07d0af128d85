/*
 * A protobuf-net message describing one finished contest bout: a win flag, the target's name,
 * career, level and server name, then score, all_score and ranking. All eight fields are optional
 * scalars, so a receiver sees 0, false or "" for anything the sender left at its default. Nothing
 * here checks that the values agree with each other.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContestFinish")]
    public class ContestFinish : global::ProtoBuf.IExtensible
    {
        public ContestFinish() {}

        /// <summary>
        /// False is omitted, so a lost bout and a missing field both read as false.
        /// </summary>
        private bool _win;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool win
        {
            get { return _win; }
            set { _win = value; }
        }
        /// <summary>
        /// This string and target_server_name start empty, are left off the wire when empty, and
        /// travel as UTF-8.
        /// </summary>
        private string _target_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string target_name
        {
            get { return _target_name; }
            set { _target_name = value; }
        }
        /// <summary>
        /// A plain int code whose values are not defined in this code; 0 is not sent.
        /// </summary>
        private int _target_career;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"target_career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int target_career
        {
            get { return _target_career; }
            set { _target_career = value; }
        }
        /// <summary>
        /// Field 4, tag 0x20; for example, a level of 60 encodes as 0x20 0x3C.
        /// </summary>
        private int _target_level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"target_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int target_level
        {
            get { return _target_level; }
            set { _target_level = value; }
        }
        private string _target_server_name = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"target_server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string target_server_name
        {
            get { return _target_server_name; }
            set { _target_server_name = value; }
        }
        /// <summary>
        /// Score on field 6 and all_score on field 7 are separate values; nothing here derives one
        /// from the other.
        /// </summary>
        private int _score;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private int _all_score;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"all_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int all_score
        {
            get { return _all_score; }
            set { _all_score = value; }
        }
        /// <summary>
        /// Field 8, tag 0x40; a ranking of 0 reads the same as an absent field.
        /// </summary>
        private int _ranking;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ranking
        {
            get { return _ranking; }
            set { _ranking = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
