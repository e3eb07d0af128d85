using UnityEngine;

/// <summary>
/// One partner card: icon on its quality background, stars, level, value, name and type.
/// </summary>
public class PartnerItem : MonoBehaviour
{
    public UISprite icon;
    public UISprite iconBg;
    public UISprite[] stars = new UISprite[0];
    public UILabel lvl;
    public UILabel value;
    public UILabel partnerName;
    public UILabel type;
    public UISprite mask;
    /// <summary>
    /// The partner's server id.
    /// </summary>
    public long id;
    /// <summary>
    /// The card's place in its list.
    /// </summary>
    public int ItemID;

    public void SetIcon(string name)
    {
        icon.spriteName = name;
    }

    public void SetBgIcon(string name)
    {
        iconBg.spriteName = name;
    }

    /// <summary>
    /// Shows the first count stars, all in the given sprite.
    /// </summary>
    public void SetStar(int count, string starIcon)
    {
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].spriteName = starIcon;
            stars[i].gameObject.SetActive(i < count);
        }
    }

    public void Setlvl(int level)
    {
        lvl.text = level.ToString();
    }

    public void SetValue(int val)
    {
        value.text = val.ToString();
    }

    public void SetName(string name)
    {
        partnerName.text = name;
    }

    public void SetType(string text)
    {
        type.text = text;
    }
}
