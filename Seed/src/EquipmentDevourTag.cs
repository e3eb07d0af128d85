/*
 * Renders one equipment tab on the devour screen: its name, background, icon, a row of
 * devour-level sprites and three strength marks. The button tag carries the id as text for
 * whatever handles the click. Drags are forwarded to the devour panel's tag list, so the list can
 * still be scrolled by dragging a tab.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EquipmentDevourTag : MonoBehaviour
{
    public UILabel nameLab;
    public UISprite bgSpr;
    public DynamicTexture iconDy;
    public NGUIButtonEvent buttonEvent;
    public UISprite[] devourLvSpr = new UISprite[5];
    public UISprite[] strengthLvSpr = new UISprite[3];

    public void SetBase(string name, string bg, string icon, int id)
    {
        nameLab.text = name;
        bgSpr.spriteName = bg;
        iconDy.SetTexture(icon);
        buttonEvent.Tag = id.ToString();
    }

    public void SetDevourTab(List<string> list)
    {
        // One sprite is shown for each list entry, up to the array length. Extra names are ignored
        // and unused slots are hidden, so an empty list hides them all.
        for (int i = 0; i < devourLvSpr.Length; i++)
        {
            if (i < list.Count)
            {
                devourLvSpr[i].transform.localScale = Vector3.one;
                devourLvSpr[i].spriteName = list[i];
            }
            else
            {
                devourLvSpr[i].transform.localScale = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// The strength level picks a tier and a number of filled marks in bands of ten. Stars cover
    /// levels 11 to 40, moons 41 to 70, and sunfire starts at 71, with each tier filling one, two
    /// and then three marks. For example, level 35 fails the checks for below 11, 21 and 31 and
    /// lands in the below-41 band, which gives three filled stars. Level 55 gives two moons and one
    /// empty moon box.
    /// </summary>
    public void SetStrengthTab(int lv)
    {
        // Any level below 11, including zero or a negative value, shows three empty star boxes.
        if (lv < 11)
        {
            strengthLvSpr[0].spriteName = "qianghua_star_box";
            strengthLvSpr[1].spriteName = "qianghua_star_box";
            strengthLvSpr[2].spriteName = "qianghua_star_box";
        }
        else if (lv < 21)
        {
            strengthLvSpr[0].spriteName = "qianghua_star";
            strengthLvSpr[1].spriteName = "qianghua_star_box";
            strengthLvSpr[2].spriteName = "qianghua_star_box";
        }
        else if (lv < 31)
        {
            strengthLvSpr[0].spriteName = "qianghua_star";
            strengthLvSpr[1].spriteName = "qianghua_star";
            strengthLvSpr[2].spriteName = "qianghua_star_box";
        }
        else if (lv < 41)
        {
            strengthLvSpr[0].spriteName = "qianghua_star";
            strengthLvSpr[1].spriteName = "qianghua_star";
            strengthLvSpr[2].spriteName = "qianghua_star";
        }
        else if (lv < 51)
        {
            // Level 41 starts the moon tier again at one filled mark, so going from level 40 to 41
            // drops the display from three stars to one moon.
            strengthLvSpr[0].spriteName = "qianghua_moon";
            strengthLvSpr[1].spriteName = "qianghua_moon_box";
            strengthLvSpr[2].spriteName = "qianghua_moon_box";
        }
        else if (lv < 61)
        {
            strengthLvSpr[0].spriteName = "qianghua_moon";
            strengthLvSpr[1].spriteName = "qianghua_moon";
            strengthLvSpr[2].spriteName = "qianghua_moon_box";
        }
        else if (lv < 71)
        {
            strengthLvSpr[0].spriteName = "qianghua_moon";
            strengthLvSpr[1].spriteName = "qianghua_moon";
            strengthLvSpr[2].spriteName = "qianghua_moon";
        }
        else if (lv < 81)
        {
            // Levels 71 to 80 show a single filled sunfire mark.
            strengthLvSpr[0].spriteName = "qianghua_sunfire";
            strengthLvSpr[1].spriteName = "qianghua_sunfire_box";
            strengthLvSpr[2].spriteName = "qianghua_sunfire_box";
        }
        else if (lv < 91)
        {
            strengthLvSpr[0].spriteName = "qianghua_sunfire";
            strengthLvSpr[1].spriteName = "qianghua_sunfire";
            strengthLvSpr[2].spriteName = "qianghua_sunfire_box";
        }
        else if (lv < 101)
        {
            strengthLvSpr[0].spriteName = "qianghua_sunfire";
            strengthLvSpr[1].spriteName = "qianghua_sunfire";
            strengthLvSpr[2].spriteName = "qianghua_sunfire";
        }
        else if (lv < 111)
        {
            strengthLvSpr[0].spriteName = "qianghua_sunfire";
            strengthLvSpr[1].spriteName = "qianghua_sunfire_box";
            strengthLvSpr[2].spriteName = "qianghua_sunfire_box";
        }

    }

    void OnDrag(Vector2 delta)
    {
        EquipmentDevour.Instance.equTagPanelCol.OnDrag(delta);
    }
}
