using UnityEngine;

/// <summary>
/// A tab of a UITapGroup: its Active part shows while it is chosen, its DisActive part otherwise.
/// A click, or being checked at the start, chooses it in the group above it.
/// </summary>
public class UITapGroupItem : MonoBehaviour
{
    public bool isChecked = false;
    public string RefreshEnent = string.Empty;
    public GameObject Active;
    public GameObject DisActive;

    void Start()
    {
        if (isChecked)
        {
            OnClick();
        }
        else
        {
            OnActive(false);
        }
    }

    void OnClick()
    {
        UITapGroup group = GetComponentInParent<UITapGroup>();
        if (group != null)
        {
            group.OnSwitchLab(this);
        }
        else
        {
            OnActive(true);
        }
    }

    public void OnActive(bool active)
    {
        isChecked = active;
        Active.SetActive(active);
        DisActive.SetActive(!active);
    }
}
