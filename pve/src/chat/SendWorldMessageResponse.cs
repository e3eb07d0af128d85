/*
 * Protobuf-net message carrying the sender's long id, name and the text, all required.
 */
using System;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="SendWorldMessageResponse")]
	public class SendWorldMessageResponse : IExtensible
	{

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
		/// <summary>
		/// The text uses tag 5 while tags 3 and 4 are unused here, so a reader of this class puts
		/// data arriving under 3 or 4 into the extension object instead of any member.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name="message_detail", DataFormat = DataFormat.Default)]
		public string message_detail
		{
			get { return this._message_detail; }
			set { this._message_detail = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
