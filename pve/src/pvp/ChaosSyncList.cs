/*
 * A protobuf-net message whose only field is a repeated list of nested RankInfo rows on field 1.
 * Each row holds a role id, a ranking, a nickname, a kill count and an offline flag. On reading,
 * rows are appended to the readonly list in wire order, so the list keeps whatever order the
 * sender wrote; an empty list serializes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pvp

namespace pvp
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChaosSyncList")]
    public class ChaosSyncList : global::ProtoBuf.IExtensible
    {
        public ChaosSyncList() {}

        /// <summary>
        /// This list has no setter, so the deserializer adds to the list made here, and reusing an
        /// instance for a second payload keeps the old rows. Each row is written as tag 0x0A, a
        /// length, then the RankInfo bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankInfo> _list = new global::System.Collections.Generic.List<RankInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// This type is distinct from ContestRankingResponse.RankInfo despite the shared contract
        /// name. Their field numbers do not line up: here 2 is ranking and 3 is nickname, there 1
        /// is ranking and 2 is nickname, so the two are not interchangeable on the wire.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankInfo")]
        public class RankInfo : global::ProtoBuf.IExtensible
        {
            public RankInfo() {}

            private long _role_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }
            private int _ranking;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ranking
            {
                get { return _ranking; }
                set { _ranking = value; }
            }
            private string _nickname = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }
            /// <summary>
            /// The kill count goes on field 4 as a plain varint, and 0 is not written.
            /// </summary>
            private int _kills;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"kills", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int kills
            {
                get { return _kills; }
                set { _kills = value; }
            }
            /// <summary>
            /// Because false is omitted, only offline rows carry this field, encoded as 0x28 0x01.
            /// </summary>
            private bool _offline;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"offline", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool offline
            {
                get { return _offline; }
                set { _offline = value; }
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
