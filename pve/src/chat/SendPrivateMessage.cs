/*
 * Protobuf-net message addressing a text to one role: a required long target_role_id at tag 1 and
 * the required text at tag 2.
 */
using System;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="SendPrivateMessage")]
	public class SendPrivateMessage : IExtensible
	{

		/// <summary>
		/// Encoded as a plain varint, so a negative id takes ten bytes.
		/// </summary>
		private long _target_role_id;
		[ProtoMember(1, IsRequired = true, Name="target_role_id", DataFormat = DataFormat.TwosComplement)]
		public long target_role_id
		{
			get { return this._target_role_id; }
			set { this._target_role_id = value; }
		}
		private string _message_detail;
		[ProtoMember(2, IsRequired = true, Name="message_detail", DataFormat = DataFormat.Default)]
		public string message_detail
		{
			get { return this._message_detail; }
			set { this._message_detail = value; }
		}
		/// <summary>
		/// Holds unknown tags for round-tripping.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
