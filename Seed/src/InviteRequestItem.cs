using UnityEngine;

/// <summary>
/// One received invitation: who sent it and for which map; its button selects it by role id.
/// </summary>
public class InviteRequestItem : MonoBehaviour
{
    public UISprite Head;
    public UISprite VIP;
    public UILabel Name;
    public UILabel Level;
    public UILabel Battle;
    public UILabel Map;
    public Transform Selected;
    public NGUIButtonEvent SelectButton;

    public long RoleServerId;

    public void SetInfo(long role_id, string role_level, string role_vip, string role_icon, string role_name, string role_battle, string role_map)
    {
        RoleServerId = role_id;
        SelectButton.Tag = role_id.ToString();
        Level.text = role_level;
        VIP.spriteName = role_vip;
        Head.spriteName = role_icon;
        Name.text = role_name;
        Battle.text = role_battle;
        Map.text = role_map;
    }
}
