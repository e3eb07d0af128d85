using UnityEngine;

/// <summary>
/// A group of tabs of which one is chosen at a time.
/// </summary>
public class UITapGroup : MonoBehaviour
{
    public UITapGroupItem[] Items = new UITapGroupItem[0];

    /// <summary>
    /// Chooses item: the other tabs go inactive and item's event is sent.
    /// </summary>
    public void OnSwitchLab(UITapGroupItem item)
    {
        for (int i = 0; i < Items.Length; i++)
        {
            if (Items[i] != null && Items[i] != item)
            {
                Items[i].OnActive(false);
            }
        }
        item.OnActive(true);
        if (!string.IsNullOrEmpty(item.RefreshEnent))
        {
            Seed.App.game.guiMgr.sendEvnet(item.RefreshEnent, string.Empty);
        }
    }
}
