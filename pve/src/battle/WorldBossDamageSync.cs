/*
 * Sends a damage table as a protobuf-net message with one repeated DamageInfo list under tag 1.
 * Each DamageInfo holds a nickname, a long damage and an int percent. The sender builds the list
 * in place and the serializer refills it on the receiving side. Entry order on the wire matches
 * list order.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: battle

namespace battle
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorldBossDamageSync")]
    public class WorldBossDamageSync : global::ProtoBuf.IExtensible
    {
        public WorldBossDamageSync() {}

        /// <summary>
        /// Readonly and exposed without a setter. To reuse a message, clear the list before adding,
        /// because decoding also appends rather than replacing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DamageInfo> _list = new global::System.Collections.Generic.List<DamageInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DamageInfo> list
        {
            get { return _list; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DamageInfo")]
        public class DamageInfo : global::ProtoBuf.IExtensible
        {
            public DamageInfo() {}

            private string _nickname = "";
            /// <summary>
            /// A length-prefixed UTF-8 string. A nickname equal to its initial value is not
            /// written, and a message without tag 1 keeps that initial value instead of null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }
            private long _damage;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long damage
            {
                get { return _damage; }
                set { _damage = value; }
            }
            private int _percent;
            /// <summary>
            /// Zero is both the default and the decoded value when the tag is missing.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int percent
            {
                get { return _percent; }
                set { _percent = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
