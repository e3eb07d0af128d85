using UnityEngine;

/// <summary>
/// One guild of the guild list: level, name, members, notice, and the join button (tag: the guild
/// id) or, once asked, the sent label.
/// </summary>
public class GuildItem : MonoBehaviour
{
	public long netId;
	public NGUIButtonEvent evt;
	public UILabel lvl;
	public UILabel guildname;
	public UILabel people;
	public UILabel desc;
	public UILabel sendlabel;

	void Awake()
	{
		evt.EventName = "Guild_Apply";
	}
}
