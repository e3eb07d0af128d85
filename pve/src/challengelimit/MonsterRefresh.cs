/*
 * Protobuf-net message wrapping a repeated list of MonsterInfo entries under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace challengelimit
{
	[Serializable, ProtoContract(Name="MonsterRefresh")]
	public class MonsterRefresh : IExtensible
	{
	
		/// <summary>
		/// Get-only and created eagerly, so the deserializer appends into this list instead of
		/// replacing it; an empty list writes nothing.
		/// </summary>
		private readonly List<MonsterInfo> _monsters = new List<MonsterInfo>();
		[ProtoMember(1, Name="monsters", DataFormat = DataFormat.Default)]
		public List<MonsterInfo> monsters
		{
			get { return this._monsters; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
