/*
 * Reply listing nested CardInfo entries, each an int id and an int time, under tag 1 of the outer
 * message. Every entry is its own length-delimited record, and protobuf-net reads them back in
 * order by appending to the readonly list.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: gift

namespace gift
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrivilegeCardShowResponse")]
    public class PrivilegeCardShowResponse : global::ProtoBuf.IExtensible
    {
        public PrivilegeCardShowResponse() {}

        /// <summary>
        /// Never null and has no setter; deserializing onto an instance that already holds cards
        /// adds to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CardInfo> _list = new global::System.Collections.Generic.List<CardInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CardInfo> list
        {
            get { return _list; }
        }

        /// <summary>
        /// time: days left.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CardInfo")]
        public class CardInfo : global::ProtoBuf.IExtensible
        {
            public CardInfo() {}

            /// <summary>
            /// id and time are plain varints on tags 1 and 2 and are skipped at 0; a card with id 4
            /// and time 0 is written as just 0x08 0x04 inside its record and reads back with time
            /// 0.
            /// </summary>
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }
            private int _time;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int time
            {
                get { return _time; }
                set { _time = value; }
            }
            /// <summary>
            /// Holds any fields the entry receives beyond id and time, so they are written back
            /// unchanged.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
