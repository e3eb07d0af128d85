/*
 * Protobuf-net message pairing a required text body with a required long room_id; both are written
 * on every serialization.
 */
using System;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="InternalSendPveMatchMessage")]
	public class InternalSendPveMatchMessage : IExtensible
	{

		private string _message_detail;
		[ProtoMember(1, IsRequired = true, Name="message_detail", DataFormat = DataFormat.Default)]
		public string message_detail
		{
			get { return this._message_detail; }
			set { this._message_detail = value; }
		}
		/// <summary>
		/// room_id has no initializer, so a new instance holds 0 until set, and that 0 is still
		/// emitted because the member is required.
		/// </summary>
		private long _room_id;
		[ProtoMember(2, IsRequired = true, Name="room_id", DataFormat = DataFormat.TwosComplement)]
		public long room_id
		{
			get { return this._room_id; }
			set { this._room_id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
