/*
 * Data holders for the title list: tags with a name, type and items, and items with ids, disable
 * time and resource details.
 */
using UnityEngine;
using System.Collections.Generic;

//稱號UIInfo
public class ProfileTitleUIInfo{

	public class Tag{
		public string titleName;
		public int type;
		public List<ProfileTitleUIInfo.Item> itemList;
	}

	public class Item{
		public int titleId;
		public int uiId;
		public int disableTime;
		public int resType;
		public string resName;
	}
}
