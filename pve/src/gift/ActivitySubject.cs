/*
 * Wire message pairing an activity_id with an ActivityType, read and written by protobuf-net under
 * the contract name ActivitySubject; both fields are optional, and fields it does not declare are
 * kept in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivitySubject")]
    public class ActivitySubject : global::ProtoBuf.IExtensible
    {
        public ActivitySubject() {}

        /// <summary>
        /// Tag 1 as a plain varint with no zigzag step; an id of 0 equals the DefaultValue and is
        /// left off the wire, so a reader cannot tell it from an unsent id.
        /// </summary>
        private int _activity_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }
        private ActivityType _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ActivityType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
