/*
 * Field-less protobuf-net message; its only state is the extension store for unknown fields met
 * while reading.
 */
using System;
using ProtoBuf;

namespace challengelimit
{
	[Serializable, ProtoContract(Name="LimitExitResponse")]
	public class LimitExitResponse : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
