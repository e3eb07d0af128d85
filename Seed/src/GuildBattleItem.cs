using UnityEngine;

/// <summary>
/// One member on the guild battle map: name, head, level and the flags lost (3 puts the member out);
/// a touch sends GuildBattle_Item with the role id.
/// </summary>
public class GuildBattleItem : MonoBehaviour
{
	public long role_id;
	public int role_flag;

	public UILabel Label_Name;
	public UISprite Sprite_Icon;
	public UILabel Label_Level;
	public NGUIButtonEvent Button_Item;
	public GameObject[] Flags = new GameObject[3];

	void Awake()
	{
		Button_Item.EventName = "GuildBattle_Item";
	}

	public void SetFlags(int flags)
	{
		role_flag = flags;
		for (int i = 0; i < Flags.Length; i++)
		{
			Flags[i].SetActive(i < flags);
		}
	}
}
