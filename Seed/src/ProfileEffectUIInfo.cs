/*
 * Data holders for the effects UI: each tag groups a list of items, and each item carries an
 * effect id, label and resource name.
 */
using UnityEngine;
using System.Collections.Generic;

//外觀UIInfo
public class ProfileEffectUIInfo{

	public class Tag{
		public string tagLabel;
		public int type;
		public List<ProfileEffectUIInfo.Item> itemList;
	}

	public class Item{
		public int effectId;
		public string itemLabel;
		public string resName;
	}
}
