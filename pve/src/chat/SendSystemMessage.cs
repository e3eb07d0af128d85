/*
 * Protobuf-net message holding one required string, message_detail, at tag 1.
 */
using System;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="SendSystemMessage")]
	public class SendSystemMessage : IExtensible
	{

		/// <summary>
		/// Null until assigned; the member has no DefaultValue, since required fields are never
		/// skipped as defaults.
		/// </summary>
		private string _message_detail;
		[ProtoMember(1, IsRequired = true, Name="message_detail", DataFormat = DataFormat.Default)]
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
