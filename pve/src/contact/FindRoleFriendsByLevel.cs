/*
 * Protobuf-net message of four optional filters: page_start and page_size ints, a RelationLevel
 * and an on_line flag. Values equal to their DefaultValue are omitted, so page_start and page_size
 * of 0 and on_line of false send nothing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace contact
{
	[Serializable, ProtoContract(Name="FindRoleFriendsByLevel")]
	public class FindRoleFriendsByLevel : IExtensible
	{

		private int _page_start = default(int);
		[ProtoMember(1, IsRequired = false, Name="page_start", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int page_start
		{
			get { return this._page_start; }
			set { this._page_start = value; }
		}
		private int _page_size = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name="page_size", DataFormat = DataFormat.TwosComplement)]
		public int page_size
		{
			get { return this._page_size; }
			set { this._page_size = value; }
		}
		/// <summary>
		/// Declared default is RelationLevel.APPLY, so that value is omitted; a missing tag leaves
		/// the backing field at its initial value, the enum's zero value, because it has no
		/// initializer.
		/// </summary>
		private RelationLevel _relation_level;
		[ProtoMember(3, IsRequired = false, Name="relation_level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(RelationLevel.APPLY)]
		public RelationLevel relation_level
		{
			get { return this._relation_level; }
			set { this._relation_level = value; }
		}
		private bool _on_line;
		[ProtoMember(4, IsRequired = false, Name="on_line", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool on_line
		{
			get { return this._on_line; }
			set { this._on_line = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
