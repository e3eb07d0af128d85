/*
 * Protobuf-net message returning a type, a repeated list of lib.Item entries and a long time value
 * under tags 1 to 3. The list has no setter: protobuf-net adds decoded entries to the instance
 * created with the object, so callers fill it with Add rather than replacing it.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReceiveLuckyResponse")]
    public class ReceiveLuckyResponse : global::ProtoBuf.IExtensible
    {
        public ReceiveLuckyResponse() {}

        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Readonly and never null. Decoding into an object that already holds entries appends
        /// after them, so use a fresh instance for each message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<lib.Item> _list = new global::System.Collections.Generic.List<lib.Item>();
        [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<lib.Item> list
        {
            get { return _list; }
        }
        private long _time;
        /// <summary>
        /// A long, so values beyond the int range fit. 0 is the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
