/*
 * Defines HomeInteraction, which pairs a 64-bit target_id at tag 1 with an int type at tag 2, both
 * as varints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeInteraction")]
    public class HomeInteraction : global::ProtoBuf.IExtensible
    {
        public HomeInteraction() {}

        /// <summary>
        /// target_id is a long like the role_id fields of the other homeland messages. A target_id
        /// of 0 is omitted on the wire and cannot be told apart from an unset one, so a type-only
        /// message decodes with target_id 0.
        /// </summary>
        private long _target_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long target_id
        {
            get { return _target_id; }
            set { _target_id = value; }
        }
        private int _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
