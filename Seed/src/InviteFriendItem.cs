/*
 * Shows one friend row through write-only properties that set its sprites and labels directly;
 * RoleServerId also writes the id into the invite button's Tag so a click carries it.
 */
using UnityEngine;

/// <summary>
/// 好友Item类
/// </summary>
public class InviteFriendItem : MonoBehaviour {

	public UISprite Head;
	public UISprite VIP;
	public UILabel Name;
    public UILabel Battle;
    public UILabel Level;
	public NGUIButtonEvent InviteButton;

	private long roleId;

	public long RoleServerId
	{
		get{return roleId;}
		set
		{
			roleId = value;
			InviteButton.Tag = value.ToString();
		}
	}

	public string RoleVIP
	{
		set{VIP.spriteName = value;}
	}

	public string RoleIcon
	{
		set{Head.spriteName = value;}
	}

	public string RoleName
	{
		set{Name.text = value;}
	}

    public string RoleLevel
    {
        set { Level.text = value; }
    }

	public string RoleBattle
	{
		set
      	{
        	Battle.text = value;
		}
	}
}
