using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "ActivityList" prefab: a row an activity (copied from activityItem) with its
/// picture, name, dates, opening times, text, rate and the time before it starts; the join button
/// sends the activity's "type,id" while it runs.
/// </summary>
public class ActivityList : MonoBehaviour
{
	public static ActivityList Instance = null;

	public GameObject activityItem;
	public UIPanelController panelCtrl;

	private const float RowHeight = 150f;
	private const int RowsShown = 4;
	private List<GameObject> rows = new List<GameObject>();

	void Awake()
	{
		Instance = this;
		activityItem.SetActive(false);
	}

	/// <summary>
	/// tag is sent by the join button and names the row with id; a first row shows its large
	/// picture.
	/// </summary>
	public void addActivity(string tag, string id, string title, string openTime, string time, string pic, bool isNew, int rate, bool enableJoin, string describe, bool first, int startSeconds)
	{
		GameObject go = Instantiate(activityItem) as GameObject;
		go.name = "activity" + id;
		go.transform.parent = activityItem.transform.parent;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = activityItem.transform.localPosition - new Vector3(0f, RowHeight * rows.Count, 0f);
		go.SetActive(true);
		Transform t = go.transform;
		t.FindChild(first ? "bigPic" : "pic").GetComponent<DynamicTexture>().SetTexture(pic);
		t.FindChild("title").GetComponent<UILabel>().text = title;
		t.FindChild("time").GetComponent<UILabel>().text = time;
		t.FindChild("openTime").GetComponent<UILabel>().text = openTime;
		t.FindChild("describe").GetComponent<UILabel>().text = describe;
		t.FindChild("new").gameObject.SetActive(isNew);
		t.FindChild("rate").GetComponent<UILabel>().text = rate > 0 ? "x" + rate : string.Empty;
		t.FindChild("start").GetComponent<UILabel>().text = startSeconds > 0 ? Seed.TimeMgr.SecondToHHMMSS(startSeconds, ":") : string.Empty;
		GameObject join = t.FindChild("join").gameObject;
		join.SetActive(enableJoin);
		NGUIButtonEvent joinEvent = join.GetComponent<NGUIButtonEvent>();
		joinEvent.EventName = "ActivityList_attend";
		joinEvent.Tag = tag;
		rows.Add(go);
	}

	/// <summary>
	/// The list scrolls down to its last row.
	/// </summary>
	public void setBottom()
	{
		panelCtrl.SetBottom(RowHeight * Mathf.Max(rows.Count - RowsShown, 0));
	}
}
