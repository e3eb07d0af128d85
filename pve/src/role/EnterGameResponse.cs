/*
 * Reply to entering the game: it echoes a role's id, name and career at tags 1 to 3 and adds a
 * repeated int list at tag 4. Scalar fields equal to their defaults are skipped on write, and the
 * list is written as one tag-4 entry per element.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: role

namespace role
{
    /// <summary>
    /// novice_list holds the ids of the finished guides.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterGameResponse")]
    public class EnterGameResponse : global::ProtoBuf.IExtensible
    {
        public EnterGameResponse() {}

        private long _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _career;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }
        /// <summary>
        /// Readonly and created with the object, so the property never returns null; reading
        /// appends to it, so a reused instance keeps its old ids in front of the new ones, and an
        /// empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _novice_list = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Not packed: ids 5 and 7 go out as 20 05 20 07, each with its own key byte 0x20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"novice_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> novice_list
        {
            get { return _novice_list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
