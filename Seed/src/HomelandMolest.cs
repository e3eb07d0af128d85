/*
 * Fills a screen with an enemy list, a news list and three "current/max" counters. Each enemy
 * row's role id goes both to its HomelandItem and, as text, to its button Tag, and choseEnemyByID
 * finds rows by parsing that Tag. Only one row is highlighted at a time: every row's state is
 * switched off before the chosen row's is switched on.
 */
using UnityEngine;

public class HomelandMolest : MonoBehaviour {

	public static HomelandMolest Instance=null;

	public HomelandItem enemyItem;
	public HomelandMolestItem molestItem;

	public GameObject placateButton;
	public UILabel placateLabel;

	public GameObject squeezeButton;
	public UILabel squeezeLabel;

	public GameObject molestButton;
	public UILabel molestLabel;

	public ScrollViewController enemyScrollController;
	public ScrollViewController newsScrollController;

	void Awake()
	{
		Instance = this;
	}

	public void addEnemyItem(long roleid,string rolename,int rolelevel,string homelevel,string icon)
	{
		GameObject item = Instantiate(enemyItem.gameObject) as GameObject;
		item.transform.parent = enemyScrollController.transform;
		item.transform.localScale = new Vector3(1,1,1);
		
		item.SetActive(true);
		// The Tag carries the role id as text so that choseEnemyByID can match this row later.
		item.GetComponent<NGUIButtonEvent>().Tag = roleid.ToString();

		enemyScrollController.addItem (item.transform, false);


		HomelandItem homItem = item.GetComponent<HomelandItem> ();
		homItem.roleid = roleid;
		homItem.Icon.spriteName = icon;
		homItem.rolename.text = rolename;
		homItem.rolelevel.text = rolelevel.ToString ();
		homItem.homelevel.text = homelevel;
		
		homItem.homelevlbg.SetTexture ("mygarden_levelicon");
		// New rows start unhighlighted.
		homItem.SetState (false);
	}

	public void addNewsItem(string type,string message)
	{
		GameObject item = Instantiate(molestItem.gameObject) as GameObject;
		item.transform.parent = newsScrollController.transform;
		item.transform.localScale = new Vector3(1,1,1);
		
		item.SetActive(true);

		newsScrollController.addItem (item.transform, false);

		
		HomelandMolestItem newsItem = item.GetComponent<HomelandMolestItem> ();
		newsItem.setMolestType (type);
		newsItem.setMessage (message);
	}

	public void setPlacateNum(int current,int max)
	{
		// For example, current 2 and max 5 show "2/5".
		placateLabel.text = current + "/" + max;
	}

	public void setSqueezeNum(int current,int max)
	{
		squeezeLabel.text = current + "/" + max;
	}

	public void setMolestNum(int current,int max)
	{
		molestLabel.text = current + "/" + max;
	}

	public void choseEnemyByIndex(int index)
	{
		// An index past the end leaves the current highlight untouched.
		if (index >= enemyScrollController.itemList.Count)
		{
			return;
		}
		closeAllEnemyBG ();
		enemyScrollController.itemList[index].GetComponent<HomelandItem> ().SetState (true);
	}

	public void choseEnemyByID(long id)
	{
		foreach (Transform t in enemyScrollController.itemList)
		{
			// Each row whose Tag matches clears all highlights and lights itself; an id with no
			// row leaves the highlight unchanged.
			if(long.Parse(t.GetComponent<NGUIButtonEvent>().Tag) == id)
			{
				closeAllEnemyBG();
				t.GetComponent<HomelandItem>().SetState(true);
			}
		}
	}

	void closeAllEnemyBG()
	{
		foreach(Transform t in enemyScrollController.itemList)
		{
			t.GetComponent<HomelandItem>().SetState(false);
		}
	}


}
