/*
 * Exposes the most recently woken announcement panel through Instance and appends messages, with
 * an optional tag, to its NGUI text list.
 */
using System.Xml.Serialization;
using UnityEngine;

public class Announcement : MonoBehaviour
{
	public static Announcement Instance = null;
	public UITextList TextMsg;
	public GameObject WebObj;
	public UILabel widget;
	public NGUIButtonEvent evt;

	void Awake()
	{
		Instance = this;
	}

    public void AddMessage(string message, string tag = "")
    {
        TextMsg.Add(message, tag);
	}
}
