/*
 * Reply to FindKaKao: a repeated field of FriendsInfo entries at tag 1, each read as a nested
 * length-delimited message into list.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: contact

namespace contact
{
    /// <summary>
    /// list: the roles here of the messenger ids asked for (kakao_id says whose).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindKaKaoResponse")]
    public class FindKaKaoResponse : global::ProtoBuf.IExtensible
    {
        public FindKaKaoResponse() {}

        /// <summary>
        /// Never null; an empty reply decodes to an empty list, so callers can iterate without a
        /// check, and entries arrive in the order they were written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FriendsInfo> _list = new global::System.Collections.Generic.List<FriendsInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FriendsInfo> list
        {
            get { return _list; }
        }
        /// <summary>
        /// Holds fields this contract does not declare, so they survive a read and re-write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
