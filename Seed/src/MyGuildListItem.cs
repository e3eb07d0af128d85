using UnityEngine;

/// <summary>
/// One row of a guild list: icon, name, level, a line of text and up to two buttons.
/// </summary>
public class MyGuildListItem : MonoBehaviour
{
	public UISprite icon;
	public UILabel nameLab;
	public UILabel levelLab;
	public UILabel infoLab;
	public NGUIButtonEvent button1;
	public UILabel button1Lab;
	public NGUIButtonEvent button2;
	public UILabel button2Lab;

	public void SetInfo(MyGuildUIInfo.RowInfo info)
	{
		icon.spriteName = info.icon;
		nameLab.text = info.name;
		levelLab.text = info.level;
		infoLab.text = info.info;
		SetButton(button1, button1Lab, info.event1, info.button1, info.tag);
		SetButton(button2, button2Lab, info.event2, info.button2, info.tag);
	}

	private void SetButton(NGUIButtonEvent button, UILabel label, string eventName, string text, string tag)
	{
		button.gameObject.SetActive(!string.IsNullOrEmpty(eventName));
		button.EventName = eventName;
		button.Tag = tag;
		label.text = text;
	}
}
