/// <summary>
/// Data for the own-guild screens: activity tabs, rewards and the rows of the guild lists.
/// </summary>
public class MyGuildUIInfo
{
	public class ActivityTag
	{
		public int index;
		public string name;
	}

	public class RewardInfo
	{
		public string icon;
		public string quality;
		public int num;
	}

	/// <summary>
	/// One row of a list (members, applicants, buildings, skills, goods, ranks); a button shows
	/// only with an event, and sends it with the row's tag.
	/// </summary>
	public class RowInfo
	{
		public string icon = string.Empty;
		public string name = string.Empty;
		public string level = string.Empty;
		public string info = string.Empty;
		public string tag = string.Empty;
		public string event1;
		public string button1;
		public string event2;
		public string button2;
	}
}
