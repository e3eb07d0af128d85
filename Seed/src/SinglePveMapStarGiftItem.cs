/*
 * Fills one star gift item with its background, name, icon, a short count text and a fragment
 * marker, and encodes "itemId,itemType" into its button tag.
 */
using UnityEngine;

public class SinglePveMapStarGiftItem : MonoBehaviour {
    public UISprite bgSpr;
    public UILabel itemNameLab;
    public DynamicTexture iconSpr;
    public UILabel numbLab;
    public Transform fragmentTra;

    public void SetInfo(string bg, string name, string icon, int numb, int itemId, int itemType, bool fragmentFlag)
    {
        bgSpr.spriteName = bg;
        itemNameLab.text = name;
        iconSpr.SetTexture(icon);
        // Counts from 2 to 9999 show as they are. Counts of 10000 and up are divided by 10000 with
        // integer division and get a "w", so 25000 shows "2w". A count of 1 or less shows nothing.
        if (numb > 1 && numb < 10000)
        {
            numbLab.text = numb.ToString();
        }
        else if(numb >= 10000)
        {
            numbLab.text = (numb/10000).ToString() + "w";
        }
        else
        {
            numbLab.text = string.Empty;
        }
        if (fragmentFlag)
        {
            this.fragmentTra.localScale = Vector3.one;
        }
        else
        {
            this.fragmentTra.localScale = Vector3.zero;
        }
        gameObject.GetComponent<NGUIButtonEvent>().Tag = itemId.ToString() + "," + itemType.ToString();
    }
}
