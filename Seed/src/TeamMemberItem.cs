/*
 * Widget references for one team member display, plus its net id.
 */
using UnityEngine;

public class TeamMemberItem : MonoBehaviour {
	public long	NetId;
	public UISprite Icon;
	public UILabel Name;
	public UILabel Level;
	public UISprite HP;
	public Transform Dead;
	
	public ChatBubble chatBubble;
}
