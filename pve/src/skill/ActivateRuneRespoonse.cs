/*
 * Defines a protobuf message whose only content is a bool, success, under tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: skill

namespace skill
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivateRuneRespoonse")]
    public class ActivateRuneRespoonse : global::ProtoBuf.IExtensible
    {
        public ActivateRuneRespoonse() {}

        private bool _success;
        /// <summary>
        /// True encodes as the bytes 08 01. False is the default and is omitted, so a false result
        /// and an empty message decode alike.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
