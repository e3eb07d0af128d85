/*
 * Fills one resource slot on the devour screen. It shows an icon and a quality background, toggles
 * the fragment and up markers by scale, and sets an amount label. The remove button is shown only
 * while the slot is selected. Drags are forwarded to the devour panel's resource list.
 */
using UnityEngine;

public class EquipmentDevourResItem : MonoBehaviour
{
    public UISprite bgSpr;
    public DynamicTexture iconDy;
    public UILabel numbLab;
    public Transform removeTra;
    public NGUIButtonEvent selectEvent;
    public NGUIButtonEvent removeEvent;
    public Transform fragmentTra;
    public Transform upTra;

    public void SetBase(string icon, string bg, bool fragment, bool up)
    {
        iconDy.SetTexture(icon);
        bgSpr.spriteName = bg;
        if (fragment)
        {
            fragmentTra.localScale = Vector3.one;
        }
        else
        {
            fragmentTra.localScale = Vector3.zero;
        }
        if (up)
        {
            upTra.localScale = Vector3.one;
        }
        else
        {
            upTra.localScale = Vector3.zero;
        }
        
    }

    public void SetNumb(string numb, bool isSelect)
    {
        numbLab.text = numb;
        if (isSelect)
        {
            removeTra.localScale = Vector3.one;
        }
        else
        {
            removeTra.localScale = Vector3.zero;
        }
    }

    public void SetButtonId(int id)
    {
        // Both buttons carry the same id as their tag, so the select and remove handlers can tell
        // which slot was hit.
        selectEvent.Tag = id.ToString();
        removeEvent.Tag = id.ToString();
    }

    void OnDrag(Vector2 delta)
    {
        EquipmentDevour.Instance.resItemPanelCol.OnDrag(delta);
    }
}
