/*
 * Protobuf-net message in which the SaveType under tag 1 selects one of three payload fields: icon
 * under tag 2, declaration under tag 3 or notice under tag 4. A sender sets type and the matching
 * field and leaves the other two at their defaults, so those two are not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    /// <summary>
    /// Only the field named by type is read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EditGroup")]
    public class EditGroup : global::ProtoBuf.IExtensible
    {
        public EditGroup() {}

        /// <summary>
        /// SaveType has no member with value 0, so a new EditGroup holds a type that is none of
        /// ICON, DECLARATION or NOTICE until it is set.
        /// </summary>
        private SaveType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SaveType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _icon;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private string _declaration = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"declaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string declaration
        {
            get { return _declaration; }
            set { _declaration = value; }
        }
        private string _notice = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }

        [global::ProtoBuf.ProtoContract(Name=@"SaveType")]
        public enum SaveType
        {
            /// <summary>
            /// Each member is one less than the tag of its field: ICON 1 selects tag 2, DECLARATION
            /// 2 selects tag 3 and NOTICE 3 selects tag 4.
            /// </summary>
            ICON = 1,
            DECLARATION = 2,
            NOTICE = 3
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
