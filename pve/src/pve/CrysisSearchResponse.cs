/*
 * Carries at most one CrysisRoomListResponse.Info record under tag 1. The record's own fields
 * belong to that nested type and are not repeated here.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: pve

namespace pve
{
    /// <summary>
    /// Absent when no room has that id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrysisSearchResponse")]
    public class CrysisSearchResponse : global::ProtoBuf.IExtensible
    {
        public CrysisSearchResponse() {}

        /// <summary>
        /// Starts null, and protobuf-net writes no tag 1 while it stays null. Callers must check
        /// for null before reading any field of the record.
        /// </summary>
        private CrysisRoomListResponse.Info _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CrysisRoomListResponse.Info result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Reached only through an IExtensible reference, because the interface method is
        /// implemented explicitly.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
