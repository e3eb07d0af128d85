/*
 * Carries a single gift.ActivityType value as optional field 1. It is the only data in this
 * request, so an unset field leaves the message empty on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExistRoom")]
    public class ExistRoom : global::ProtoBuf.IExtensible
    {
        public ExistRoom() {}

        /// <summary>
        /// This field has no DefaultValue attribute; it is field 1 here, whereas most sibling
        /// messages put type at field 2.
        /// </summary>
        private gift.ActivityType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public gift.ActivityType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
