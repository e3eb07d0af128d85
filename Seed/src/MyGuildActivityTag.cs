using UnityEngine;

/// <summary>
/// One guild activity in the activity tab's list; its button sends MyGuild_Activity with the
/// activity's index.
/// </summary>
public class MyGuildActivityTag : MonoBehaviour
{
	public UILabel nameLab;
	public GameObject select;

	public void SetInfo(MyGuildUIInfo.ActivityTag info)
	{
		nameLab.text = info.name;
		NGUIButtonEvent evt = GetComponent<NGUIButtonEvent>();
		evt.EventName = "MyGuild_Activity";
		evt.Tag = info.index.ToString();
	}

	public void IsSelect(bool selected)
	{
		select.SetActive(selected);
	}
}
