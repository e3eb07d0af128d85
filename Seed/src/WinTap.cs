/*
 * Forwards tab-list calls to its WinTapItemsController unchanged. Other code gets one static
 * Instance to build, fill, lock, highlight and select tabs. Index limits are those of the
 * controller.
 */
using UnityEngine;

public class WinTap : MonoBehaviour {
    public static WinTap Instance = null;
	void Awake()
	{
		Instance = this;
	}

    public WinTapItemsController winTapItems;

    public void CreateItem(int count)
    {
        winTapItems.CreateItem(count);
    }

    private void ClearItems()
    {
        winTapItems.ClearItems();
    }

    public UIWinTapItem GetTapItem(int index)
    {
        return winTapItems.GetTapItem(index);
    }

    public void SetTapItemInfo(int index, string eventName, string name, string icon, int openLv = 0)
    {
        winTapItems.SetTapItemInfo(index, eventName, name, icon, openLv);
    }

    public void SetLock(int index, bool isLock, string lockLab)
    {
        winTapItems.SetLock(index, isLock, lockLab);
    }

    public void SetEffect(int index, bool isEffect)
    {
        winTapItems.SetEffect(index, isEffect);
    }

    public void OnActive(int index)
    {
        winTapItems.OnActive(index);
    }
}
