/*
 * Reply carrying a repeated list of ranking.RankingInfo messages under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindRankingRoleLevelResponse")]
    public class FindRankingRoleLevelResponse : global::ProtoBuf.IExtensible
    {
        public FindRankingRoleLevelResponse() {}

        /// <summary>
        /// Readonly and never null; protobuf-net appends each received entry in wire order, so an
        /// empty reply yields an empty list, and reading into a reused instance adds to what it
        /// already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ranking.RankingInfo> _infos = new global::System.Collections.Generic.List<ranking.RankingInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ranking.RankingInfo> infos
        {
            get { return _infos; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
