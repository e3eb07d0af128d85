/*
 * Plain data record for one ranking row: ids, level, ownership and out flags, and the display
 * strings.
 */
using UnityEngine;

public class RankingUIInfo{

	public class RankInfo{
		public int uiId=0;

		public bool isBase=false;
		public int level=0;
		public bool isMine=false;

		public string nickName;
		public string value1;
		public string value2;
		public string typeName;
		public bool isOut=false;
	}
}
