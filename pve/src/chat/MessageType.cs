using ProtoBuf;

namespace chat
{
	/// <summary>
	/// The channel of a chat message.
	/// </summary>
	[ProtoContract(Name="MessageType")]
	public enum MessageType
	{
		kWorld = 0,
		kPrivate = 1,
		kTeam = 2,
		kAlliance = 3,
		kPveMatch = 4
	}
	
}
