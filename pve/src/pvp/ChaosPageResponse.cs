/*
 * A protobuf-net message carrying a chaos battle screen snapshot: scalar fields 1–4 and 7–9, plus
 * two repeated nested messages, ChaosRole rows in ranks and News entries in news. Deserializing
 * builds each object through its parameterless constructor, sets every scalar it finds, and
 * appends each list element to the readonly lists. Any scalar left at 0 or false is not written,
 * so a reader cannot tell a zero value from a missing field. The outer message and each nested
 * message keep their own extension objects for unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// Seconds left of the battle's opening, the states of the score and fight chests (0 closed, 1 to
    /// take, 2 taken), whether the player is matching, the ranking, the kill news and the player's own line.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChaosPageResponse")]
    public class ChaosPageResponse : global::ProtoBuf.IExtensible
    {
        public ChaosPageResponse() {}

        /// <summary>
        /// This field is a plain varint under TwosComplement. For example, 90 goes out as 0x08
        /// 0x5A, while a negative value would take ten bytes.
        /// </summary>
        private int _remain_time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int remain_time
        {
            get { return _remain_time; }
            set { _remain_time = value; }
        }
        /// <summary>
        /// Uses the chest codes from the summary. Code 0 (closed) is the default and is never
        /// written, so an absent field means closed; code 1 encodes as 0x10 0x01.
        /// ContestShowResponse's reward fields use 1 and 2 the other way round.
        /// </summary>
        private int _score_reward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score_reward
        {
            get { return _score_reward; }
            set { _score_reward = value; }
        }
        /// <summary>
        /// Uses the same codes and rules as score_reward, on field 3 with tag byte 0x18.
        /// </summary>
        private int _fight_reward;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fight_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fight_reward
        {
            get { return _fight_reward; }
            set { _fight_reward = value; }
        }
        /// <summary>
        /// Field 4: true is sent as 0x20 0x01, and false is left out entirely.
        /// </summary>
        private bool _matching;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"matching", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool matching
        {
            get { return _matching; }
            set { _matching = value; }
        }
        /// <summary>
        /// This list has no setter, so protobuf-net fills the instance created here, appending rows
        /// in wire order. Deserializing into an object that already holds rows adds to them rather
        /// than replacing them. Each row is written as tag 0x2A, a length, then the ChaosRole
        /// bytes; an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChaosRole> _ranks = new global::System.Collections.Generic.List<ChaosRole>();
        [global::ProtoBuf.ProtoMember(5, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChaosRole> ranks
        {
            get { return _ranks; }
        }
        /// <summary>
        /// Follows the same rules as ranks, on field 6 with tag 0x32 per entry; order is kept as
        /// received.
        /// </summary>
        private readonly global::System.Collections.Generic.List<News> _news = new global::System.Collections.Generic.List<News>();
        [global::ProtoBuf.ProtoMember(6, Name=@"news", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<News> news
        {
            get { return _news; }
        }
        /// <summary>
        /// This is the player's own rank, kept apart from the ranks list. A rank of 0 is not sent,
        /// so it reads the same as an absent value.
        /// </summary>
        private int _rank;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// Fields 8 and 9 (tags 0x40 and 0x48) hold the player's own score and kills. They share
        /// names with ChaosRole's fields but are separate members of the outer message.
        /// </summary>
        private int _score;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private int _kills;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"kills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int kills
        {
            get { return _kills; }
            set { _kills = value; }
        }

        /// <summary>
        /// One ranking row. Its field numbers 1–4 are scoped to this nested message, so they do not
        /// clash with the outer message's fields 1–4.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChaosRole")]
        public class ChaosRole : global::ProtoBuf.IExtensible
        {
            public ChaosRole() {}

            /// <summary>
            /// A 64-bit id sent as a plain varint; an id of 0 is omitted, and a negative id would
            /// take ten bytes.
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
            /// Starts empty rather than null, and an empty value is left off the wire just like 0
            /// or false.
            /// </summary>
            private string _nickname = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }
            private int _score;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int score
            {
                get { return _score; }
                set { _score = value; }
            }
            private int _kills;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"kills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int kills
            {
                get { return _kills; }
                set { _kills = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// One kill report made of two strings, killer and dead. Both start empty, are omitted when
        /// empty, and travel as UTF-8.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"News")]
        public class News : global::ProtoBuf.IExtensible
        {
            public News() {}

            private string _killer = "";
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"killer", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string killer
            {
                get { return _killer; }
                set { _killer = value; }
            }
            private string _dead = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dead", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string dead
            {
                get { return _dead; }
                set { _dead = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Holds unknown fields of the outer message only; each nested message keeps its own.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
