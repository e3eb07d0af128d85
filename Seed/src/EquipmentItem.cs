using UnityEngine;

/// <summary>
/// One worn piece in the strengthen list: look, name, strengthen level and the "can strengthen"
/// mark; a touch that is not part of a drag sends its index.
/// </summary>
public class EquipmentItem : MonoBehaviour
{
    public int Id = -1;
    public DynamicTexture Icon;
    public UISprite bg;
    public UILabel NameLab;
    public UILabel LevelLab;
    public Transform tipTra;
    bool isDrag = false;

    void OnPress(bool pressed)
    {
        if (isDrag)
        {
            isDrag = false;
            return;
        }
        if (!pressed && NGUICommonTools.sNextClickTime < Time.realtimeSinceStartup)
        {
            Seed.App.game.guiMgr.sendEvnet("Equipment_ClickItem", Id.ToString());
            NGUICommonTools.sNextClickTime = Time.realtimeSinceStartup + 0.3f;
        }
    }

    void OnDrag(Vector2 delta)
    {
        isDrag = true;
        EquipmentItems.Instance.OnDrag(delta);
    }

    public void SetInfo(string icon, string bgName, string name, int powerLv)
    {
        Icon.SetTexture(icon);
        bg.spriteName = bgName;
        NameLab.text = name;
        LevelLab.text = powerLv > 0 ? "+" + powerLv : string.Empty;
    }
}
