/*
 * Message with one required integer, group_id, as field 1; it is written even when zero.
 */
using System;
using ProtoBuf;
using lib;
// parent package: pve

namespace pve
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GroupClear")]
    public class GroupClear : global::ProtoBuf.IExtensible
    {
        private int _group_id;
        /// <summary>
        /// Declared ahead of the constructor, but used as in the other contracts: storage for
        /// unrecognised fields, created on demand by GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

		public GroupClear() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int group_id
        {
            get { return _group_id; }
            set { _group_id = value; }
        }

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
