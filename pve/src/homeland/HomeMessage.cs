/*
 * Defines HomeMessage, a long role_id at tag 1 with int index and size fields at tags 2 and 3, all
 * varints.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: homeland

namespace homeland
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HomeMessage")]
    public class HomeMessage : global::ProtoBuf.IExtensible
    {
        public HomeMessage() {}

        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        /// <summary>
        /// index and size are plain ints with no range check here. An index of 0 is omitted on the
        /// wire, so a request with index 0 and size 10 encodes as role_id and size only.
        /// HomeMessageResponse carries its own index under tag 4, not tag 2.
        /// </summary>
        private int _index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private int _size;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int size
        {
            get { return _size; }
            set { _size = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
