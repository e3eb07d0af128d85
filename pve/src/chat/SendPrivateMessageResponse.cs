/*
 * Protobuf-net message carrying the sender's long id, name, career and level along with the text,
 * all five members required and tagged 1 to 5 in declaration order. None has an initializer, so
 * the two strings begin as null and the numbers as 0, and every member is emitted on each
 * serialization.
 */
using System;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="SendPrivateMessageResponse")]
	public class SendPrivateMessageResponse : IExtensible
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
		/// <summary>
		/// Career and level are int varints; any value, including 0, is written because the members
		/// are required.
		/// </summary>
		private int _send_role_career;
		[ProtoMember(3, IsRequired = true, Name="send_role_career", DataFormat = DataFormat.TwosComplement)]
		public int send_role_career
		{
			get { return this._send_role_career; }
			set { this._send_role_career = value; }
		}
		private int _send_role_level;
		[ProtoMember(4, IsRequired = true, Name="send_role_level", DataFormat = DataFormat.TwosComplement)]
		public int send_role_level
		{
			get { return this._send_role_level; }
			set { this._send_role_level = value; }
		}
		private string _message_detail;
		[ProtoMember(5, IsRequired = true, Name="message_detail", DataFormat = DataFormat.Default)]
		public string message_detail
		{
			get { return this._message_detail; }
			set { this._message_detail = value; }
		}
		/// <summary>
		/// Unknown-field store, created lazily by Extensible.GetExtensionObject when asked to.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
