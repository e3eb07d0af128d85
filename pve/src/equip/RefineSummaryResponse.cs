/*
 * Protobuf message holding a repeated list of nested RefineInfo entries under tag 1, each
 * recording a PositionType, a level and an exp value. RefineInfo is nested inside this class with
 * its own tag numbers and extension store, and is named from outside as
 * RefineSummaryResponse.RefineInfo.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: equip

namespace equip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefineSummaryResponse")]
    public class RefineSummaryResponse : global::ProtoBuf.IExtensible
    {
        public RefineSummaryResponse() {}

        /// <summary>
        /// The list is created with the object and protobuf-net only appends to it during reads, so
        /// merging a second payload into the same instance adds further entries rather than
        /// replacing the existing ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RefineInfo> _list = new global::System.Collections.Generic.List<RefineInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RefineInfo> list
        {
            get { return _list; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RefineInfo")]
        public class RefineInfo : global::ProtoBuf.IExtensible
        {
            public RefineInfo() {}

            private PositionType _position_type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public PositionType position_type
            {
                get { return _position_type; }
                set { _position_type = value; }
            }
            /// <summary>
            /// level and exp are each omitted when 0, so an entry whose level and exp are both 0
            /// carries only its position_type on the wire.
            /// </summary>
            private int _level;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _exp;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int exp
            {
                get { return _exp; }
                set { _exp = value; }
            }
            /// <summary>
            /// Unknown tags inside one RefineInfo are kept here, separate from the outer message's
            /// extensionObject.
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
