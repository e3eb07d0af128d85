/*
 * Protobuf-net message holding a single required string, message_detail, at tag 1.
 */
using System;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="SendChatMessage")]
	public class SendChatMessage : IExtensible
	{

		/// <summary>
		/// No initializer: the string is null until assigned, unlike optional string members
		/// elsewhere that start as string.Empty.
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
