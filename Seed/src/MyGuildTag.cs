using UnityEngine;

/// <summary>
/// One tab of the own-guild screen; its button sends MyGuild_Tag with the tab's id, hint marks work
/// waiting behind it.
/// </summary>
public class MyGuildTag : MonoBehaviour
{
	public int tagId;
	public GameObject select;
	public GameObject hint;

	public void SetInfo(int id)
	{
		tagId = id;
		NGUIButtonEvent evt = GetComponent<NGUIButtonEvent>();
		evt.EventName = "MyGuild_Tag";
		evt.Tag = id.ToString();
	}

	public void IsActive(int id)
	{
		select.SetActive(id == tagId);
	}
}
