using UnityEngine;

/// <summary>
/// One tab of a tab group: its Active child shows when checked, its DisActive child otherwise;
/// a touch checks it and sends its RefreshEnent button event.
/// </summary>
public class UITapGroupItem : MonoBehaviour
{
    public bool isChecked = false;
    public string RefreshEnent = string.Empty;

    void Start()
    {
        OnActive(isChecked);
    }

    public void OnActive(bool active)
    {
        isChecked = active;
        Transform on = transform.Find("Active");
        Transform off = transform.Find("DisActive");
        if (on != null)
        {
            on.gameObject.SetActive(active);
        }
        if (off != null)
        {
            off.gameObject.SetActive(!active);
        }
    }

    void OnClick()
    {
        OnActive(true);
        if (!string.IsNullOrEmpty(RefreshEnent))
        {
            Seed.App.game.guiMgr.sendEvnet(RefreshEnent, gameObject.name);
        }
    }
}
