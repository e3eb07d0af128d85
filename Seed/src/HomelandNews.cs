/*
 * Fills one news row's time and text labels and stores the role id as text in the visit-back
 * button's Tag, whose visibility setVisitBackShow switches.
 */
using UnityEngine;

public class HomelandNews : MonoBehaviour {

	public UILabel timeContext;
	public UILabel newsContext;
	public NGUIButtonEvent visitBack;

	public void setTimeContext(string context)
	{
		timeContext.text = context;
	}

	public void setNewsContext(string context)
	{
		newsContext.text = context;
	}

	public void setNewsId(long roleId)
	{
		visitBack.Tag = roleId.ToString ();
	}

	public void setVisitBackShow(bool isshow)
	{
		visitBack.gameObject.SetActive (isshow);
	}
}
