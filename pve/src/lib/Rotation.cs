/*
 * Protobuf-net message with four required FixedSize floats x, y, z and w, so each instance always
 * serializes to 20 bytes: four one-byte tags plus four 4-byte floats.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lib
{
	[Serializable, ProtoContract(Name="Rotation")]
	public class Rotation : IExtensible
	{

		private float _x;
		[ProtoMember(1, IsRequired = true, Name="x", DataFormat = DataFormat.FixedSize)]
		public float x
		{
			get { return this._x; }
			set { this._x = value; }
		}
		private float _y;
		[ProtoMember(2, IsRequired = true, Name="y", DataFormat = DataFormat.FixedSize)]
		public float y
		{
			get { return this._y; }
			set { this._y = value; }
		}
		private float _z;
		[ProtoMember(3, IsRequired = true, Name="z", DataFormat = DataFormat.FixedSize)]
		public float z
		{
			get { return this._z; }
			set { this._z = value; }
		}
		/// <summary>
		/// Nothing here normalizes the four components or checks their range; the values are
		/// written and read back exactly as set.
		/// </summary>
		private float _w;
		[ProtoMember(4, IsRequired = true, Name="w", DataFormat = DataFormat.FixedSize)]
		public float w
		{
			get { return this._w; }
			set { this._w = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
