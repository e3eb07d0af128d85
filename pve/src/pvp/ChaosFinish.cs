/*
 * Reports the end of a chaos battle as a list of Result entries, each holding a player's role id,
 * nickname, kills, deaths and score. The outer list is read-only and created empty. Decoding
 * appends each length-delimited Result in wire order, so a reader sees entries in the order the
 * sender wrote them. Result and the outer message each keep their own store of unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    /// <summary>
    /// The chaos battle ended: every fighter's line, best first.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChaosFinish")]
    public class ChaosFinish : global::ProtoBuf.IExtensible
    {
        public ChaosFinish() {}

        private readonly global::System.Collections.Generic.List<Result> _list = new global::System.Collections.Generic.List<Result>();
        /// <summary>
        /// An empty list writes no bytes; the field is not packed, so each Result carries its own
        /// key byte 0x0A before its length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Result> list
        {
            get { return _list; }
        }

        /// <summary>
        /// Stores values as given: nothing here derives score from kills or deaths or checks them
        /// against each other.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Result")]
        public class Result : global::ProtoBuf.IExtensible
        {
            public Result() {}

            /// <summary>
            /// A long id, the same width as in RoleInfo and RewardRole.
            /// </summary>
            private long _role_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }
            private string _nickname = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }
            private int _kills;
            /// <summary>
            /// kills, deaths and score are int varints omitted at 0, so a player with no kills and
            /// no deaths is encoded with only role_id and nickname.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"kills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int kills
            {
                get { return _kills; }
                set { _kills = value; }
            }
            private int _deaths;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"deaths", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int deaths
            {
                get { return _deaths; }
                set { _deaths = value; }
            }
            private int _score;
            /// <summary>
            /// Score 250 takes two varint bytes, while a negative score is written under
            /// TwosComplement as ten.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
