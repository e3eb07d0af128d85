/*
 * Shows one attribute row: a strip of star sprites plus two value labels, only one of which is
 * visible depending on whether the attribute is active. Drags on the row are passed to the devour
 * panel's attribute list, so the list can still be scrolled by dragging a row.
 */
using UnityEngine;

public class EquipmentDevourAddAttribute : MonoBehaviour
{
    public UILabel activeValueLab;
    public UILabel unActiveValueLab;
    public UISprite[] starSpr = new UISprite[5];

    public void SetInfo(string starName, int starNumb, string actValue, string unActValue, bool isActive)
    {
        for (int i = 0; i < starSpr.Length; i++)
        {
            // The first starNumb stars are shown with the given sprite and the rest are hidden. A
            // value of 0 or less hides every star, and a value at or above the array length shows
            // them all.
            if (i < starNumb)
            {
                starSpr[i].transform.localScale = Vector3.one;
                starSpr[i].spriteName = starName;
            }
            else
            {
                starSpr[i].transform.localScale = Vector3.zero;
            }
        }
        activeValueLab.text = actValue;
        unActiveValueLab.text = unActValue;
        SetActive(isActive);
    }

    public void SetActive(bool isActive)
    {
        if (isActive)
        {
            activeValueLab.transform.localScale = Vector3.one;
            unActiveValueLab.transform.localScale = Vector3.zero;
        }
        else
        {
            activeValueLab.transform.localScale = Vector3.zero;
            unActiveValueLab.transform.localScale = Vector3.one;
        }
    }

    void OnDrag(Vector2 delta)
    {
        EquipmentDevour.Instance.addAttPanelCol.OnDrag(delta);
    }
}
