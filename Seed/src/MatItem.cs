/*
 * A material slot with an icon, background, count text, star sprites, lock icon and an optional
 * button. Drags are forwarded to Swallow.Instance.MatObjsController. SetIcon also switches the
 * whole object on or off, so an empty icon name hides the entire slot.
 */
using UnityEngine;
using Seed;

public class MatItem : MonoBehaviour
{
    public UISprite icon;
    public UISprite iconBg;
    public UILabel Count;
    public UISprite[] starGroup;
    public UISprite lockIcon;
    public GameObject button;

    public int ItemID = 0;

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetButton(bool show)
    {
        if (show)
        {
            button.SetActive(true);
        }
        else
        {
                button.SetActive(false);
        }
    }

    public void SetIcon(string iconName)
    {
        // Null is not equal to string.Empty, so a null name activates the slot and assigns a null
        // sprite name.
        if (string.Empty == iconName)
        {
            icon.enabled = false;
            this.gameObject.SetActive(false);
        }
        else
        {
            this.gameObject.SetActive(true);
            icon.spriteName = iconName;
            icon.enabled = true;
        }
    }

    public void SetBgIcon(string iconName)
    {
        if (string.Empty == iconName)
        {
            iconBg.enabled = false;
        }
        else
        {
            iconBg.spriteName = iconName;
            iconBg.enabled = true;
        }
    }

    /// <summary>
    /// A val of zero shows only the total. When a BoxCollider exists, a total of zero also disables
    /// it and turns the count red, so the slot cannot be pressed; otherwise the collider is enabled
    /// and the count is white. A nonzero val shows, for example, "3/10" for 3 and 10, with the
    /// collider and button on.
    /// </summary>
    public void SetCount(int val, int total)
    {

        BoxCollider boxCollider = this.gameObject.GetComponent<BoxCollider>();
        if (val == 0)
        {
            if (button!=null)
            {
                button.SetActive(false);
            }
            this.Count.text = total.ToString();

            if (boxCollider != null)
            {
                if (total == 0)
                {
                    boxCollider.enabled = false;
                    this.Count.color = new Color(1, 0, 0, 1);

                }
                else
                {
                    boxCollider.enabled = true;
                    this.Count.color = new UnityEngine.Color(1, 1, 1, 1);
                }
            }
        }
        else
        {
            if (boxCollider != null)
            {
                boxCollider.enabled = true;
            }

            if (button != null)
            {
                button.SetActive(true);
            }
            this.Count.color = new UnityEngine.Color(1, 1, 1, 1);
            this.Count.text = val.ToString() + "/" + total.ToString();
        }
    }

    /// <summary>
    /// The first count stars get sprite str and the rest are blanked. For example, count 2 with
    /// five stars gives two filled and three empty; a count above the array length fills them all.
    /// </summary>
    public void SetStar(int count, string str)
    {
        for (int i = 0; i < starGroup.Length; i++)
        {
            if (i < count)
            {
                starGroup[i].spriteName = str;
            }
            else
            {
                starGroup[i].spriteName = string.Empty;
            }
        }
    }

    void OnDrag(Vector2 delta)
    {
        Swallow.Instance.MatObjsController.OnDrag(delta);
    }
}
