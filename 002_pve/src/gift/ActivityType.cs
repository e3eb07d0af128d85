using ProtoBuf;

namespace gift
{
	/// <summary>
	/// Which activity a request or a record belongs to; Default is none in particular.
	/// </summary>
	[ProtoContract(Name="ActivityType")]
	public enum ActivityType
	{
		Default = 0,
		LEVEL = 1,
		NEW_GIFT = 2,
		WEEK_DAY_RMB = 3,
		WORLD_BOSS = 4,
		AI = 5,
		ActivityType_LumberBoss = 6
	}
	
}
