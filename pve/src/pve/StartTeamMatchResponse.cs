/*
 * Mirrors StartMatchResponse field for field, with match as field 1 and average_match_time as
 * field 2, so both types decode the same bytes alike while staying separate types. Fields at their
 * default values are omitted.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartTeamMatchResponse")]
    public class StartTeamMatchResponse : global::ProtoBuf.IExtensible
    {
        public StartTeamMatchResponse() {}

        private bool _match;
        /// <summary>
        /// match true with a time of 30 encodes as 08 01 10 1E, while false with 0 encodes as
        /// nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"match", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool match
        {
            get { return _match; }
            set { _match = value; }
        }
        private int _average_match_time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"average_match_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int average_match_time
        {
            get { return _average_match_time; }
            set { _average_match_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
