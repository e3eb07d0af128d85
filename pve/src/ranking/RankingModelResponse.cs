/*
 * Defines a protobuf-net message holding a repeated list of nested ModelInfo entries. Each
 * ModelInfo holds a role id, nickname, vip, an integer value, an embedded role.EquipmentInfo
 * sub-message, a wing id and a list of fashion ids. Scalar fields at 0 or the empty string are
 * skipped on the wire. Both lists are readonly and filled through their getters.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: ranking

namespace ranking
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankingModelResponse")]
    public class RankingModelResponse : global::ProtoBuf.IExtensible
    {
        public RankingModelResponse() {}

        /// <summary>
        /// Created with the object and never replaced, so list is never null. Decoding appends
        /// ModelInfo entries after any already present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ModelInfo> _list = new global::System.Collections.Generic.List<ModelInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ModelInfo> list
        {
            get { return _list; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModelInfo")]
        public class ModelInfo : global::ProtoBuf.IExtensible
        {
            public ModelInfo() {}

            private long _role_id;
            /// <summary>
            /// role_id is 64-bit; 0 is treated as unset and omitted.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long role_id
            {
                get { return _role_id; }
                set { _role_id = value; }
            }
            private string _nickname = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string nickname
            {
                get { return _nickname; }
                set { _nickname = value; }
            }
            private int _vip;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int vip
            {
                get { return _vip; }
                set { _vip = value; }
            }
            private int _value;
            /// <summary>
            /// value is a bare integer with no meaning fixed by this type; 0 is not written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int value
            {
                get { return _value; }
                set { _value = value; }
            }
            /// <summary>
            /// There is no initializer and no DefaultValue, so equipment is null on a new instance
            /// and stays null when field 5 is absent. Readers must check it before use.
            /// </summary>
            private role.EquipmentInfo _equipment;
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"equipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public role.EquipmentInfo equipment
            {
                get { return _equipment; }
                set { _equipment = value; }
            }
            private int _wing_id;
            /// <summary>
            /// wing_id 0 is the default and is left out, so an absent field 6 and an explicit 0
            /// read the same.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"wing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int wing_id
            {
                get { return _wing_id; }
                set { _wing_id = value; }
            }
            /// <summary>
            /// fashions is a readonly list of ints. Without IsPacked, each element is written as
            /// its own field-7 varint, so three ids add three tag-and-value pairs.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _fashions = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(7, Name=@"fashions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> fashions
            {
                get { return _fashions; }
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
