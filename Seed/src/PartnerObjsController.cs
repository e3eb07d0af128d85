/*
 * Passes icon, background, name, star and type settings to the partner card at a given index in
 * items. Every index must be within the array, and each card draws the values itself.
 */
using UnityEngine;

/// <summary>
/// The partner cards of a screen, addressed by their place.
/// </summary>
public class PartnerObjsController : MonoBehaviour
{
    public PartnerItem[] items = new PartnerItem[0];
    public ClickItemEffect clickItemEffect;

    public void SetItemIcon(int index, string icon)
    {
        items[index].SetIcon(icon);
    }

    public void SetItemBgIcon(int index, string iconBg)
    {
        items[index].SetBgIcon(iconBg);
    }

    public void SetName(int index, string name)
    {
        items[index].SetName(name);
    }

    public void SetItemStar(int index, int count, string starIcon)
    {
        items[index].SetStar(count, starIcon);
    }

    public void SetType(int index, string type)
    {
        items[index].SetType(type);
    }
}
