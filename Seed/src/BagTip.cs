using UnityEngine;

/// <summary>
/// The tip of the chosen bag item: its look, count and text, and the buttons of what can be done
/// with it.
/// </summary>
public class BagTip : MonoBehaviour
{
    public DynamicTexture icon;
    public UISprite bg;
    public UILabel nameLab;
    public UILabel numLab;
    public UILabel descLab;
    public GameObject sellBtn;
    public GameObject useBtn;
    public GameObject decomposeBtn;
    public GameObject wearBtn;
    public GameObject composeBtn;

    public void SetItem(string iconName, string bgName, string name, int num, string desc)
    {
        gameObject.SetActive(true);
        icon.SetTexture(iconName);
        bg.spriteName = bgName;
        nameLab.text = name;
        numLab.text = num.ToString();
        descLab.text = desc;
    }

    public void SetButtons(bool sell, bool use, bool decompose, bool wear, bool compose)
    {
        sellBtn.SetActive(sell);
        useBtn.SetActive(use);
        decomposeBtn.SetActive(decompose);
        wearBtn.SetActive(wear);
        composeBtn.SetActive(compose);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
