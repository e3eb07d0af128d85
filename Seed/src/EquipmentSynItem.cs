/*
 * A tappable material row that shows an icon and a name. On a tap that did not end a drag, it
 * sends "Equipment_ClickSynItem" with its type field rather than its Id. It uses the same drag
 * flag and the shared 0.3-second cooldown as the orange equipment rows, and it forwards drags to
 * EquipmentSynItems.Instance.
 */
using UnityEngine;
public class EquipmentSynItem : MonoBehaviour
{
    /// <summary>
    /// Icon
    /// </summary>
    public DynamicTexture Icon;
    /// <summary>
    /// 名称
    /// </summary>
    public UILabel NameLab;
    /// <summary>
    /// id
    /// </summary>
    public int Id = -1;
    /// <summary>
    /// 材料类型
    /// </summary>
    public int type = -1;
    /// <summary>
    /// 是否拖拽
    /// </summary>
    private bool isDrag = false;

    /// <summary>
    /// 装备强化材料按钮
    /// </summary>
    /// <param name="pressed"></param>
    void OnPress(bool pressed)
    {
        if (isDrag)
        {
            isDrag = false;
            return;
        }
        if (pressed == false)
        {
            if (NGUICommonTools.sNextClickTime < Time.realtimeSinceStartup)
            {
                // type stays -1 unless a caller sets it, so an unconfigured row sends "-1".
                Seed.App.game.guiMgr.sendEvnet("Equipment_ClickSynItem", type.ToString());
                NGUICommonTools.sNextClickTime = Time.realtimeSinceStartup + 0.3f;
            }

        }
    }

    void OnDrag(Vector2 delta)
    {
        isDrag = true;
        EquipmentSynItems.Instance.OnDrag(delta);
    }

    public void SetIcon(string icon)
    {
        Icon.SetTexture(icon);
    }

    public void SetName(string name)
    {
        NameLab.text = name;
    }

}
