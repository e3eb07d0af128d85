/*
 * Fills one reward slot with an icon, a background, an optional name and count, a fragment marker
 * and an optional got marker. It then encodes its ids into the button tag.
 */
using UnityEngine;

public class SinglePveMapInfoItem : MonoBehaviour
{
    public UILabel nameLab;
    public UILabel numbLab;
    public DynamicTexture icon;
    public UISprite bg;
    public Transform getedFlag;
    public Transform fragmentTra;
    
    public void SetInfo(int buttonId,int itemId, int itemType, string iconName, string itemName, string bgName, int numb, bool fragmentFlag, bool get = false)
    {
        icon.SetTexture(iconName);
        bg.spriteName = bgName;
        if (nameLab != null)
        {
            nameLab.text = itemName;
        }
        if (numbLab != null)
        {
            // Counts above 1 show as "x" plus the number, so 5 gives "x5"; 1 or less leaves the
            // label empty.
            if (numb > 1) numbLab.text = "x" + numb.ToString();
            else numbLab.text = string.Empty;
        }
        if (fragmentFlag)
        {
            fragmentTra.localScale = Vector3.one;
        }
        else
        {
            fragmentTra.localScale = Vector3.zero;
        }

        // getedFlag is optional. get defaults to false, so callers that omit it hide the marker.
        if (getedFlag != null)
        {
            if (get) getedFlag.localScale = Vector3.one;
            else getedFlag.localScale = Vector3.zero;
        }

        // The tag reads "itemId,buttonId,itemType"; item 1001 in slot 2 with type 3 gives
        // "1001,2,3".
        gameObject.GetComponent<NGUIButtonEvent>().Tag = itemId.ToString() + "," + buttonId.ToString() + "," + itemType.ToString();
    }
}
