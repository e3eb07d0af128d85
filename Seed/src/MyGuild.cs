/*
 * Passes a chosen tag id to IsActive on every entry of tag; Instance holds the last awakened copy.
 */
using UnityEngine;

public class MyGuild : MonoBehaviour {

	public MyGuildTag[] tag = new MyGuildTag[5];

	public static MyGuild Instance = null;
	void Awake()
	{
		Instance = this;
	}

	public void SetTag(int tagId)
	{
		for(int i = 0 ; i < tag.Length ; i++)
		{
			tag[i].IsActive(tagId);
		}
	}
}
