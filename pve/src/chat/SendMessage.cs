/*
 * Protobuf-net message with a required MessageType, a required detail string and an optional long
 * target_id that is omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="SendMessage")]
	public class SendMessage : IExtensible
	{

		/// <summary>
		/// The enum goes on the wire as its underlying integer in varint form, as TwosComplement
		/// dictates.
		/// </summary>
		private MessageType _type;
		[ProtoMember(1, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public MessageType type
		{
			get { return this._type; }
			set { this._type = value; }
		}
		private string _detail;
		[ProtoMember(2, IsRequired = true, Name="detail", DataFormat = DataFormat.Default)]
		public string detail
		{
			get { return this._detail; }
			set { this._detail = value; }
		}
		/// <summary>
		/// Default 0 means a target of 0 is indistinguishable on receipt from no target given.
		/// </summary>
		private long _target_id = default(long);
		[ProtoMember(3, IsRequired = false, Name="target_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(long))]
		public long target_id
		{
			get { return this._target_id; }
			set { this._target_id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
