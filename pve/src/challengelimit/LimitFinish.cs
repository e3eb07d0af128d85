/*
 * Protobuf-net contract with no members, so an instance carries no data beyond unknown fields
 * preserved from input.
 */
using System;
using ProtoBuf;

namespace challengelimit
{
	[Serializable, ProtoContract(Name="LimitFinish")]
	public class LimitFinish : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
