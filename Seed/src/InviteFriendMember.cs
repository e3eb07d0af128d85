/*
 * Shows one team slot. RoleServerId decides whether the slot looks filled or empty, and RoleMaster
 * toggles the master badge.
 */
using UnityEngine;

public class InviteFriendMember : MonoBehaviour {
	public UISprite Head;
	public UISprite VIP;
    public UILabel Level;
	public UnityEngine.Transform LevelBg;
	public UnityEngine.Transform Master;
	public NGUIButtonEvent Button;

	private long roleId;
	
	public long RoleServerId
	{
		get{return roleId;}
		set
		{
			roleId = value;
            // The badge is hidden on every id change, so RoleMaster must be set after
            // RoleServerId.
            Master.transform.localScale = Vector3.zero;
			
			// Any positive id counts as a filled slot; zero or below shows the placeholder head
			// and hides VIP, level and its background.
			if(value > 0)
			{
				Button.Tag = value.ToString();
                VIP.transform.localScale = Vector3.one;
                Level.transform.localScale = Vector3.one;
                LevelBg.localScale = new Vector3(0.4f, 0.4f, 1);
			}
			else
			{
                
				Head.spriteName = "character_none";
                VIP.transform.localScale = Vector3.zero;
                Level.transform.localScale = Vector3.zero;
                LevelBg.localScale = Vector3.zero;
			}
		}
	}
	
	public bool RoleMaster
	{
		set
		{
			if(value)
			{
				Master.transform.localScale = Vector3.one;
			}
			else
			{
				Master.transform.localScale = Vector3.zero;
			}
		}
	}
	
	public string RoleVIP
	{
		set{VIP.spriteName = value;}
	}
	
	public string RoleLevel
	{
		set{Level.text = value;}
	}
	
	public string RoleIcon
	{
		set{Head.spriteName = value;}
	}
}
