/*
 * Pairs a single long to_id under field 1 with a repeated list of longs under field 2, both using
 * plain varint encoding.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: card

namespace card
{
    /// <summary>
    /// list: ids of the cards used up as material.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelUp")]
    public class LevelUp : global::ProtoBuf.IExtensible
    {
        public LevelUp() {}

        /// <summary>
        /// A to_id of 0 is the default and is not written, so a receiver cannot tell zero from
        /// absent.
        /// </summary>
        private long _to_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"to_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long to_id
        {
            get { return _to_id; }
            set { _to_id = value; }
        }
        /// <summary>
        /// Elements go out unpacked with tag 10 each, so [3, 4] becomes 10 03 10 04; duplicates
        /// stay as separate entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _list = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
