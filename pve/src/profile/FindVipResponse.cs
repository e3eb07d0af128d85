/*
 * A protobuf-net message returning two optional integers, level and exp, under tags 1 and 2, each
 * written as a varint only when it differs from 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: profile

namespace profile
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindVipResponse")]
    public class FindVipResponse : global::ProtoBuf.IExtensible
    {
        public FindVipResponse() {}

        private int _level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        /// <summary>
        /// exp is an int, unlike the long fields in several other messages here, so it holds at
        /// most 2,147,483,647. The class does no range checking of its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
