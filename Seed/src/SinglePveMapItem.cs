/*
 * Draws one stage node on the PvE map: its tag, name, icon, background, star sprites, select
 * marker and the shared selection flag. It also forwards drags on the node to the map, so dragging
 * a node scrolls like dragging the page.
 */
using UnityEngine;

public class SinglePveMapItem : MonoBehaviour
{
    /// <summary>
    /// The stored pass id; SetInfo also copies it into the button tag as text.
    /// </summary>
    int id;
    public Transform starsTra;
    public UILabel nameLab;
    public DynamicTexture iconSpr;
    public UISprite bgSpr;
    public Transform selectTra;
    public Transform selectFlagTra;
    public UISprite[] starSpr = new UISprite[3];
    public void SetInfo(int passId, string passName, int starNum,string iconName,string bgName,bool isActive,bool isSelect, int passType, bool star1, bool star2, bool star3)
    {
        this.id = passId;
        this.gameObject.GetComponent<NGUIButtonEvent>().Tag = passId.ToString();
        this.nameLab.text = passName;
        this.iconSpr.SetTexture(iconName);
        this.bgSpr.spriteName = bgName;
        // A starNum of 0 hides the whole star row.
        if (starNum == 0)
        {
            starsTra.localScale = Vector3.zero;
        }
        else
        {
            starsTra.localScale = Vector3.one;

            for (int i = 0; i < starSpr.Length; i++)
            {
                if (i < starNum) starSpr[i].spriteName = "jiesuan_star01";
                else starSpr[i].spriteName ="jiesuan_star01_cool";
            }
            // These per-star flags are applied after the starNum loop, so they decide the sprites
            // of the first three stars whatever starNum says.
            if (star1) starSpr[0].spriteName = "jiesuan_star01";
            else starSpr[0].spriteName = "jiesuan_star01_cool";
            if (star2) starSpr[1].spriteName = "jiesuan_star01";
            else starSpr[1].spriteName = "jiesuan_star01_cool";
            if (star3) starSpr[2].spriteName = "jiesuan_star01";
            else starSpr[2].spriteName = "jiesuan_star01_cool";
        }

        // For an active pass, selectTra shows only while no star is earned; an inactive pass
        // leaves selectTra as it was.
        if (isActive)
        {
            if (star1 || star2 || star3)
            {
                selectTra.localScale = Vector3.zero;
            }
            else
            {
                selectTra.localScale = Vector3.one;
            }
        }

        // Moves the single shared selection flag under this node and centres it at the node's
        // local origin.
        if (isSelect)
        {
            SinglePveMap.Instance.selectFlag.parent = selectFlagTra;
            SinglePveMap.Instance.selectFlag.localScale = Vector3.one;
            SinglePveMap.Instance.selectFlag.localPosition = Vector3.zero;
        }

        // Only passType 1 keeps the star row and shrinks the node to 0.75 scale. Any other type
        // hides the star row, even if stars were set above.
        if (passType == 1)
        {
            this.SetSize(0.75F);
        }
        else starsTra.localScale = Vector3.zero;
    }

    void SetSize(float size)
    {
        gameObject.transform.localScale = Vector3.one * size;
    }

    void OnDrag(Vector2 delta)
    {
        SinglePveMap.Instance.OnDrag(delta);
    }
}
