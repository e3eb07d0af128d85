/*
 * Protobuf-net message naming one friend by a required long friend_id at tag 1.
 */
using System;
using ProtoBuf;

namespace contact
{
	[Serializable, ProtoContract(Name="AddFriend")]
	public class AddFriend : IExtensible
	{

		/// <summary>
		/// Required, so even 0 is written; negative ids encode as ten-byte varints.
		/// </summary>
		private long _friend_id;
		[ProtoMember(1, IsRequired = true, Name="friend_id", DataFormat = DataFormat.TwosComplement)]
		public long friend_id
		{
			get { return this._friend_id; }
			set { this._friend_id = value; }
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
