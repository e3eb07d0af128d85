/*
 * Defines a protobuf-net message carrying one integer, dissolute_time, as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    /// <summary>
    /// dissolute_time: when the chairman's pending dissolve takes effect.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitGroupResponse")]
    public class ExitGroupResponse : global::ProtoBuf.IExtensible
    {
        public ExitGroupResponse() {}

        /// <summary>
        /// Starts at 0, and because the DefaultValue attribute matches, protobuf-net omits the
        /// field when it is 0, so a reader cannot tell an explicit 0 from an absent field.
        /// </summary>
        private int _dissolute_time;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dissolute_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dissolute_time
        {
            get { return _dissolute_time; }
            set { _dissolute_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
