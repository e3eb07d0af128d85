using UnityEngine;

/// <summary>
/// The tab of one day of the login gifts: the day, its gift icon and name, and a mark while a
/// reached gift waits to be taken. A click selects the day (tag: the day).
/// </summary>
public class CLGDayTag : MonoBehaviour
{
	public UILabel dayLab;
	public DynamicTexture giftIcon;
	public UILabel giftName;
	public Transform receiveMark;
	public NGUIButtonEvent buttonEvent;

	public void Init(GiftsUIInfo.CumulativeLandGift uiInfo)
	{
		dayLab.text = uiInfo.day.ToString();
		giftIcon.SetTexture(uiInfo.giftIcon);
		giftName.text = uiInfo.giftName;
		bool waiting = (uiInfo.freeActive && uiInfo.freeUnReceive) || (uiInfo.vipActive && uiInfo.vipUnReceive && !uiInfo.vipUnRecharge);
		receiveMark.localScale = waiting ? Vector3.one : Vector3.zero;
		buttonEvent.EventName = "CumulativeLandGift_Tag";
		buttonEvent.Tag = uiInfo.day.ToString();
	}
}
