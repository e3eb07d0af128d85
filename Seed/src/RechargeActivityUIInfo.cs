/*
 * Plain data records read by the recharge activity views: tab entries, briefings, gift rows with
 * their button states, and reward items.
 */
using UnityEngine;

public class RechargeActivityUIInfo{

	public class TagInfo{
		public int uiId=0;
		public string iconName=string.Empty;
		public int numb=0;
		public bool isSelect=false;
		public int activityId=0;
		public int type=0;
	}

	public class Briefing{
		public string time=string.Empty;
		public bool forever=false;
		public string content=string.Empty;
		public bool recharge=false;
		public bool purchase=false;
		public int price=0;
	}

	public class GiftInfo{
		public int uiId=0;
		public string title=string.Empty;

		public int eventId=0;

		public bool receive=false;
		public bool receiveYet=false;
		public bool cantReceive=false;

		public bool purchase=false;
		public int price=0;

		public string warning=string.Empty;

		/// <summary>
		/// Four reward slots; the array elements start null until assigned.
		/// </summary>
		public ItemInfo[] item=new ItemInfo[4];

		public bool purchaseTimeFlag=false;
		public string purchaseTime=string.Empty;
		public string leftTime=string.Empty;
	}


	public class ItemInfo{
		/// <summary>
		/// When false, RechargeActivityGiftItem.SetInfo hides the slot and reads no other field.
		/// </summary>
		public bool isActive=false;
		public string iconName=string.Empty;
		public string bgName=string.Empty;
		public string itemName=string.Empty;
		public int numb=0;
		public int itemId=0;
		public int itemType=0;
	}
}
