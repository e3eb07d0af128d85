/*
 * Protobuf-net message with one required string, info, written under tag 1 on every serialization.
 */
using System;
using ProtoBuf;

namespace chat
{
	[Serializable, ProtoContract(Name="SystemNoticeResponse")]
	public class SystemNoticeResponse : IExtensible
	{

		/// <summary>
		/// No initializer, so info is null on a fresh instance until set.
		/// </summary>
		private string _info;
		[ProtoMember(1, IsRequired = true, Name="info", DataFormat = DataFormat.Default)]
		public string info
		{
			get { return this._info; }
			set { this._info = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
