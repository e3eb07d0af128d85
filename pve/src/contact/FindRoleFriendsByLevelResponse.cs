/*
 * Protobuf-net message returning a repeated list of FriendsInfo at tag 1 and an optional
 * RelationLevel at tag 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace contact
{
	[Serializable, ProtoContract(Name="FindRoleFriendsByLevelResponse")]
	public class FindRoleFriendsByLevelResponse : IExtensible
	{
	
		/// <summary>
		/// Readonly and eagerly created, so deserialization appends entries to this list, and zero
		/// entries write nothing.
		/// </summary>
		private readonly List<FriendsInfo> _list = new List<FriendsInfo>();
		[ProtoMember(1, Name="list", DataFormat = DataFormat.Default)]
		public List<FriendsInfo> list
		{
			get { return this._list; }
		}
		/// <summary>
		/// Value RelationLevel.APPLY is skipped when writing; if absent on read, the uninitialized
		/// field keeps its zero value.
		/// </summary>
		private RelationLevel _relation_level;
		[ProtoMember(2, IsRequired = false, Name="relation_level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(RelationLevel.APPLY)]
		public RelationLevel relation_level
		{
			get { return this._relation_level; }
			set { this._relation_level = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
