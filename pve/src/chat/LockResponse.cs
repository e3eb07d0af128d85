/*
 * Protobuf-net message with one required int, lockedAt, encoded as a plain varint under tag 1.
 */
using System;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="LockResponse")]
	public class LockResponse : IExtensible
	{

		private int _lockedAt;
		[ProtoMember(1, IsRequired = true, Name="lockedAt", DataFormat = DataFormat.TwosComplement)]
		public int lockedAt
		{
			get { return this._lockedAt; }
			set { this._lockedAt = value; }
		}
		/// <summary>
		/// Keeps unknown tags from the input so reserialization does not drop them.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
