/*
 * Fills one message-board row. Each setter writes one value into its NGUI widget. The message id
 * is kept as text in the delete button's Tag, so setMessageId must run before getMessageId parses
 * it back.
 */
using System;
using UnityEngine;

public class HomelandMessage : MonoBehaviour {

	public UISprite playerIcon;
	public UISprite vipLevel;
	public UILabel playerLevel;
	public UILabel playerName;
	public UILabel messageTime;
	public UILabel messageContext;
	public NGUIButtonEvent messageDelete;

	public void setPlayerIcon(string name)
	{
		playerIcon.spriteName = name;
	}

	public void setVipLevel(string name)
	{
		// Reads the number after the first underscore. For example, "vip_3" shows sprite "vip_3",
		// while "vip_0" or a name with no underscore hides the sprite's object.
		string[] str = name.Split('_');
		if (str.Length>=2&&int.Parse(str[1])>0)
		{
			vipLevel.spriteName = name;
		}
		else
		{
			vipLevel.gameObject.SetActive(false);
		}
	}

	public void setPlayerLevel(int level)
	{
		playerLevel.text = level.ToString();
	}

	public void setPlayerName(string name)
	{
		playerName.text = name;
	}

	public void setMessageTime(string time)
	{
		messageTime.text = time;
	}

	public void setMessageContext(string context)
	{
		messageContext.text=context;
	}

	public void setMessageId(int id)
	{
		messageDelete.Tag = id.ToString ();
	}

	public int getMessageId()
	{
		return int.Parse (messageDelete.Tag);
	}

	public void setMessageDeleteShow(bool isshow)
	{
		messageDelete.gameObject.SetActive (isshow);
	}
}
