/*
 * Protobuf-net message describing one entry of a monster list. It has five required members (a
 * long id, an int npc_id, a lib.Position, a lib.Rotation and an int group) and two optional int
 * hit-point counts. Required members are written on every serialization even when zero, while hp
 * and hp_max are skipped when they equal 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace challengelimit
{
	[Serializable, ProtoContract(Name="MonsterInfo")]
	public class MonsterInfo : IExtensible
	{

		private long _id;
		[ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
		public long id
		{
			get { return this._id; }
			set { this._id = value; }
		}
		private int _npc_id;
		[ProtoMember(2, IsRequired = true, Name="npc_id", DataFormat = DataFormat.TwosComplement)]
		public int npc_id
		{
			get { return this._npc_id; }
			set { this._npc_id = value; }
		}
		/// <summary>
		/// Position and rotation are nested messages from the lib namespace; their fields are
		/// encoded inside this message as length-prefixed sub-messages.
		/// </summary>
		private lib.Position _position;
		[ProtoMember(3, IsRequired = true, Name="position", DataFormat = DataFormat.Default)]
		public lib.Position position
		{
			get { return this._position; }
			set { this._position = value; }
		}
		private lib.Rotation _rotation;
		[ProtoMember(4, IsRequired = true, Name="rotation", DataFormat = DataFormat.Default)]
		public lib.Rotation rotation
		{
			get { return this._rotation; }
			set { this._rotation = value; }
		}
		private int _group;
		[ProtoMember(5, IsRequired = true, Name="group", DataFormat = DataFormat.TwosComplement)]
		public int group
		{
			get { return this._group; }
			set { this._group = value; }
		}
		/// <summary>
		/// A zero hp equals the declared default, so it is not sent and reads back as 0.
		/// </summary>
		private int _hp = default(int);
		[ProtoMember(6, IsRequired = false, Name="hp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hp
		{
			get { return this._hp; }
			set { this._hp = value; }
		}
		private int _hp_max = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name="hp_max", DataFormat = DataFormat.TwosComplement)]
		public int hp_max
		{
			get { return this._hp_max; }
			set { this._hp_max = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
