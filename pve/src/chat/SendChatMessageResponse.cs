/*
 * Protobuf-net message carrying a sender's long id, the sender's name and the message text, all
 * required and tagged 1 to 3 in that order.
 */
using System;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="SendChatMessageResponse")]
	public class SendChatMessageResponse : IExtensible
	{

		/// <summary>
		/// Required fields have no DefaultValue, so even a sender id of 0 is written to the stream.
		/// </summary>
		private long _send_role_id;
		[ProtoMember(1, IsRequired = true, Name="send_role_id", DataFormat = DataFormat.TwosComplement)]
		public long send_role_id
		{
			get { return this._send_role_id; }
			set { this._send_role_id = value; }
		}
		private string _send_role_name;
		[ProtoMember(2, IsRequired = true, Name="send_role_name", DataFormat = DataFormat.Default)]
		public string send_role_name
		{
			get { return this._send_role_name; }
			set { this._send_role_name = value; }
		}
		private string _message_detail;
		[ProtoMember(3, IsRequired = true, Name="message_detail", DataFormat = DataFormat.Default)]
		public string message_detail
		{
			get { return this._message_detail; }
			set { this._message_detail = value; }
		}
		/// <summary>
		/// Stores fields with unrecognized tags so they are written back unchanged.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
