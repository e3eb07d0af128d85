/*
 * Carries one group's summary as a protobuf-net message: an id, a name, a level, a member count
 * and its cap, a notice text and a flag. Each property is a plain field behind a get and a set.
 * The ProtoMember numbers, not the C# names, are what go on the wire, so they must stay fixed for
 * both ends to agree. A field equal to its DefaultValue is left out when writing. A reader that
 * finds no tag for a field keeps the value the field was initialized with.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
// parent package: group

namespace group
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GroupInfo")]
    public class GroupInfo : global::ProtoBuf.IExtensible
    {
        public GroupInfo() {}

        /// <summary>
        /// Written as a two's-complement varint, so a negative id takes ten bytes and a small
        /// positive one takes few; an id of 0 equals the default and is not written at all.
        /// </summary>
        private long _group_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long group_id
        {
            get { return _group_id; }
            set { _group_id = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, matching its DefaultValue of "", so an
        /// untouched name is skipped when writing and reads back as empty.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// member_number and member_max travel as two independent numbers, tags 4 and 5; nothing in
        /// this class keeps the first at or below the second.
        /// </summary>
        private int _member_number;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"member_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member_number
        {
            get { return _member_number; }
            set { _member_number = value; }
        }
        private int _member_max;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"member_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int member_max
        {
            get { return _member_max; }
            set { _member_max = value; }
        }
        /// <summary>
        /// Like name, the notice starts empty so that it agrees with its DefaultValue and is
        /// omitted until set.
        /// </summary>
        private string _notice = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }
        /// <summary>
        /// False equals the default and is not sent, so a receiver cannot tell an explicit false
        /// from a missing field.
        /// </summary>
        private bool _already;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"already", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool already
        {
            get { return _already; }
            set { _already = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so a message that is read and
        /// written again keeps them; it stays null until GetExtensionObject creates it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation for protobuf-net; with createIfMissing false it
        /// hands back the current object, which may be null, and with true it creates one first.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
