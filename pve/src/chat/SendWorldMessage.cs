/*
 * Protobuf-net message with one required string member, message_detail, under tag 1.
 */
using System;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="SendWorldMessage")]
	public class SendWorldMessage : IExtensible
	{

		private string _message_detail;
		[ProtoMember(1, IsRequired = true, Name="message_detail", DataFormat = DataFormat.Default)]
		public string message_detail
		{
			get { return this._message_detail; }
			set { this._message_detail = value; }
		}
		/// <summary>
		/// Extension store: unknown tags read into it are emitted again on the next write.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
