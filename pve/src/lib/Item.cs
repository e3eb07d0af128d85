/*
 * Protobuf-net message with a required enum type at tag 1 and optional item_id and num ints at
 * tags 2 and 3. It declares no constructor and relies on the implicit public one.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lib
{
	/// <summary>
	/// One reward or cost entry: what kind of thing, which one, and how many.
	/// </summary>
	[Serializable, ProtoContract(Name="Item")]
	public class Item : IExtensible
	{

		private ItemType _type;
		/// <summary>
		/// IsRequired true makes protobuf-net always write type, even when it holds the enum's zero
		/// value; no DefaultValue is declared.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public ItemType type
		{
			get { return this._type; }
			set { this._type = value; }
		}
		private int _item_id = default(int);
		[ProtoMember(2, IsRequired = false, Name="item_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int item_id
		{
			get { return this._item_id; }
			set { this._item_id = value; }
		}
		/// <summary>
		/// A num of 0 is left out of the output and reads back as 0.
		/// </summary>
		private int _num = default(int);
		[ProtoMember(3, IsRequired = false, Name="num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num
		{
			get { return this._num; }
			set { this._num = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
