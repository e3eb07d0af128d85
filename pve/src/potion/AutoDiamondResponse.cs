/*
 * Protobuf-net message holding one bool, check, at tag 1. It uses the same tag and type as
 * AutoDiamond, so the two encode identically.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: potion

namespace potion
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AutoDiamondResponse")]
    public class AutoDiamondResponse : global::ProtoBuf.IExtensible
    {
        public AutoDiamondResponse() {}

        private bool _check;
        /// <summary>
        /// Omitted when false, the DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"check", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool check
        {
            get { return _check; }
            set { _check = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps unknown tags so that a re-encode writes them back.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
