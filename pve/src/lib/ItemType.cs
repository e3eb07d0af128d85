using ProtoBuf;

namespace lib
{
	/// <summary>
	/// What an Item entry counts: a bag item by item_id, or one of the currencies. The values are
	/// the reward types (RewardMgr.TYPE), as the fights' rewards read them.
	/// </summary>
	[ProtoContract(Name="ItemType")]
	public enum ItemType
	{
		item = 5,
		coin = 2,
		diamond1 = 3,
		BOSS_BOX = 4
	}
	
}
