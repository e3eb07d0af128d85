using ProtoBuf;

namespace lib
{
	/// <summary>
	/// What an Item entry counts: a bag item by item_id, or one of the currencies.
	/// </summary>
	[ProtoContract(Name="ItemType")]
	public enum ItemType
	{
		item = 0,
		coin = 1,
		diamond1 = 2,
		BOSS_BOX = 3
	}
	
}
