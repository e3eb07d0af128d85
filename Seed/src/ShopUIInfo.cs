/// <summary>
/// Data for the shop screens: the tabs, the items of a tab and the currencies they cost.
/// </summary>
public class ShopUIInfo
{
	public class TypeTagUIInfo
	{
		public int id;
		public string name;
	}

	public class ItemUIInfo
	{
		/// <summary>
		/// The server's restrict numbers: 1 to 3 limit the purchases a day, a week or a role, 4 is
		/// a discount.
		/// </summary>
		public enum restrictType
		{
			none = 0,
			day = 1,
			week = 2,
			role = 3,
			discount = 4,
		}

		public int shopId;
		public int itemId;
		public string itemName;
		public string iconName;
		public string itemQualityName;
		public int itemNumb;
		public bool fragmentFlag;
		public string resIconName;
		public int price;
		public string restrictTxt;
		public string discount;
		public restrictType rType;
	}

	public class ResUIInfo
	{
		public string icon;
		public int num;
		public int payId;
		public int payItemId;
	}
}
