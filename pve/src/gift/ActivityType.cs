using ProtoBuf;

namespace gift
{
	/// <summary>
	/// Which activity a request or a record belongs to; Default is none in particular. The
	/// values are the activity list's type numbers (17 the new player gift, 18 the level ranking,
	/// 21 the world boss).
	/// </summary>
	[ProtoContract(Name="ActivityType")]
	public enum ActivityType
	{
		Default = 0,
		LEVEL = 18,
		NEW_GIFT = 17,
		WEEK_DAY_RMB = 19,
		WORLD_BOSS = 21,
		AI = 20,
		ActivityType_LumberBoss = 22
	}
	
}
