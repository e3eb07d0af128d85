/*
 * Manages skill item slots in parallel arrays that share one index, and plays the equip animation.
 * SetConfigItem clones a slot icon and tweens it to a group slot. Update counts down the same
 * duration and then destroys the clone, so only one drag clone exists at a time.
 */
using UnityEngine;

public class SkillItems : MonoBehaviour {
    public UISprite[] Icon;
    public UILabel[] Lv;
    public UISprite[] LvBg;
    public UILabel[] Name;
    public UILabel[] UseLab;
    public Transform[] UseBtn;
    public UISprite[] checkBg;
    public Transform ItemsEffect;

    public UISprite[] ItemConfirmBg;

    /// <summary>
    /// The single animated clone; each SetConfigItem call replaces it, and it is destroyed when the
    /// countdown ends.
    /// </summary>
    private GameObject dragItem;
    public Transform[] groupTran;

    private float moveTime = 1f;
    /// <summary>
    /// Countdown in seconds until the clone is destroyed. It is reset to moveTime, so the clone is
    /// removed once its tween time has passed.
    /// </summary>
    private float beginMoveTime = 1f;
    public void SetItemIcon(int index, string icon)
    {
        Icon[index].spriteName = icon;
    }
    public void SetItemLv(int index,int lv)
    {
        // Level 0 hides the level text and its background. Any other level shows them and shakes
        // the label for 0.2 s.
        if (lv == 0)
        {
            Lv[index].enabled = false;
            LvBg[index].enabled = false;
        }
        else
        {
            Lv[index].enabled = true;
            LvBg[index].enabled = true;
            Lv[index].text = lv.ToString();
            iTween.ShakeScale(Lv[index].gameObject, new Vector3(1, 1, 1), 0.2f);
        }
    }

    public void SetName(int index, string name)
    {
        Name[index].text = name;
    }

    public void SetUseLab(int index, string prompt)
    {
        // An empty or null prompt shows the use button; any other text hides the button and shows
        // the text instead.
        if (string.IsNullOrEmpty(prompt))
        {
            UseBtn[index].localScale = Vector3.one;
            UseLab[index].enabled = false;
        }
        else
        {
            UseBtn[index].localScale = Vector3.zero;
            UseLab[index].enabled = true;
            UseLab[index].text = prompt;
        }
    }

    public void SetCheckBgItemByIndex(int index,bool isEnable)
    {
        checkBg[index].enabled = isEnable;
    }

    public void SetClickItemEffectByIndex(int index)
    {
        ItemsEffect.position = Icon[index].transform.position;
    }

    public void SetConfigItem(int index, int groupIndex)
    {
        // Removes a clone still moving from an earlier call before making a new one.
        if (null != dragItem)
        {
            DestroyImmediate(dragItem);
            dragItem = null;
        }

        dragItem = Instantiate(Icon[index].gameObject) as GameObject;
        UISprite sp = dragItem.GetComponent<UISprite>();
        // Depth 12 draws the clone above the slot sprites.
        sp.depth = 12;
        dragItem.transform.parent = this.transform;
        dragItem.transform.localScale = Vector3.one;
        dragItem.transform.localPosition = Vector3.zero;
        // The world position is set after reparenting, so the clone starts exactly over the source
        // icon.
        dragItem.transform.position = Icon[index].gameObject.transform.position;
        // Moves linearly in world space to the chosen group slot over moveTime, which is 1 second.
        iTween.MoveTo(dragItem, iTween.Hash("position", groupTran[groupIndex].position, "islocal", false, "time", moveTime, "easetype", iTween.EaseType.linear,"oncomplete","OnMoveComplete"));
        beginMoveTime = moveTime;
    }

    public void SetSkillConfirmByIndex(int index, bool hasNew)
    {
        ItemConfirmBg[index].enabled = hasNew;
    }
    void Update()
    {
        // Destroys the clone once moveTime has elapsed, matching the tween length.
        if (beginMoveTime > 0)
        {
            beginMoveTime = beginMoveTime - Time.deltaTime;
            if (beginMoveTime <= 0)
            {
                if (null != dragItem)
                {
                    DestroyImmediate(dragItem);
                    dragItem = null;
                }
            }
        }
    }
}
