using ProtoBuf;

namespace contact
{
	/// <summary>
	/// How a role stands to another: an open application, a friend, one-way, or none.
	/// </summary>
	[ProtoContract(Name="RelationLevel")]
	public enum RelationLevel
	{
		NULL = 0,
		APPLY = 1,
		FRIEND = 2,
		ONE = 3
	}
	
}
