/*
 * Field-less protobuf-net message; it serializes to nothing but any unknown fields kept from a
 * read.
 */
using System;
using ProtoBuf;

namespace challengelimit
{
	[Serializable, ProtoContract(Name="LimitExit")]
	public class LimitExit : IExtensible
	{
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
