/*
 * Plain data classes for gift screens: a cumulative login reward row with a free and a VIP tier of
 * up to three GiftInfo each, a single gift slot, and a target reward with up to four gifts. The
 * arrays are created at their fixed sizes, but their elements start null until the caller fills
 * them.
 */
using UnityEngine;

public class GiftsUIInfo {
	public class CumulativeLandGift{
		public int day;
		public string giftIcon;
		public string giftName;

		public bool freeActive;
		public bool freeUnReceive;
		public string freeTitle;
		public GiftInfo[] freeGiftInfo = new GiftInfo[3];

		public bool vipActive;
		public bool vipUnReceive;
		public bool vipUnRecharge;
		public string vipTitle;
		public GiftInfo[] vipGiftInfo = new GiftInfo[3];
		public string vipWarning;
	}
	
	public class GiftInfo{
		public int itemID;//往物体上赋值用
		public int itemType;//往物体上赋值用
		public bool active;
		public string iconName;
		public string bgName;
		
		public string giftname;
		public int num;
		public int quality;//颜色
	}

	public class TargetGiftInfo {
		public int targetId;
		public int uiId;
		public string txt1;
		public string txt2;
		public bool reached;
		public GiftInfo[] giftInfo = new GiftInfo[4];//最多四个
	}
	
	public GiftsUIInfo()
	{
		
	}
}
