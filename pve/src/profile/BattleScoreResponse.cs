/*
 * Defines a protobuf-net message carrying one total plus a repeated list of Score entries, each a
 * type/value pair of integers. Both are filled in place when decoded, and nothing in the class
 * checks that the entries add up to total.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    /// <summary>
    /// The local role's combat power and what each source (equipment, skills, pets...) adds to it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleScoreResponse")]
    public class BattleScoreResponse : global::ProtoBuf.IExtensible
    {
        public BattleScoreResponse() {}

        private int _total;
        /// <summary>
        /// Tag 1 is optional: a total of 0 equals the declared default and is not written, so a
        /// missing field and a zero total decode the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total
        {
            get { return _total; }
            set { _total = value; }
        }
        /// <summary>
        /// Tag 2 is a repeated embedded message. The list is created with the object and has no
        /// setter, so callers clear it or add to it rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Score> _list = new global::System.Collections.Generic.List<Score>();
        [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Score> list
        {
            get { return _list; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Score")]
        public class Score : global::ProtoBuf.IExtensible
        {
            public Score() {}

            private int _type;
            /// <summary>
            /// Score numbers its tags 1 and 2 independently of the outer message's tags.
            /// TwosComplement writes a plain varint, so a negative value takes ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _value;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int value
            {
                get { return _value; }
                set { _value = value; }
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
