/*
 * Runs a two-page horizontal pager of weapon items. Pages are clones of a hidden template spaced
 * FrameWidth apart. A drag or button press tweens the whole container to local x 0 (page 2) or x
 * FrameWidth (page 1). It calls movePageEventCallBack with that page number when the move starts
 * and again when it ends, and swaps which edge effect is shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class WeaponItemsControl : MonoBehaviour
{
    public static WeaponItemsControl Instance = null;

    public GameObject CopyItem;

    public List<WeaponItem> WeaponItemsList = new List<WeaponItem>();

    /// <summary>
    /// Also sets the pager's travel: page 1 rests at x = FrameWidth, page 2 at x = 0.
    /// </summary>
    public float FrameWidth = 340;                               // 每板宽度

    private float rightLimitWidth;

    public GameObject rightEffect;

    public GameObject leftEffect;

    public delegate void MovePageEvent(int page);

    /// <summary>
    /// Invoked with no null check, so it must be set before any drag or button move.
    /// </summary>
    public MovePageEvent movePageEventCallBack = null;

	void Awake()
    {
        Instance = this;

        CreateItems(2);
    }   

    public void CreateItems(int count)
    {
        // Old pages are removed with DestroyImmediate, so they are gone before the new ones are
        // built.
        ClearItems();

        for (int i = 0; i < count; i++)
        {
            GameObject GameObject_ItemGroup = GameObject.Instantiate(CopyItem) as GameObject;
            GameObject_ItemGroup.transform.parent = CopyItem.transform.parent;
            GameObject_ItemGroup.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            // Page i sits i*FrameWidth right of the template; with 340 and two pages, the offsets
            // are 0 and 340.
            GameObject_ItemGroup.transform.localPosition = new Vector3(CopyItem.transform.localPosition.x + i * FrameWidth, 0, 0);
            
            WeaponItem item = GameObject_ItemGroup.GetComponent<WeaponItem>();
            item.id = i;

            this.WeaponItemsList.Add(item);
        }

        CopyItem.transform.localScale = Vector3.zero;
    }

    private void ClearItems()
    {
        for (int i = 0; i < this.WeaponItemsList.Count; i++)
        {
            GameObject.DestroyImmediate(this.WeaponItemsList[i].gameObject);
        }
        this.WeaponItemsList.Clear();
    }

    public WeaponItem GetItemByIndex(int index)
    {
        if (index < this.WeaponItemsList.Count)
        {
            return this.WeaponItemsList[index];
        }
        return null;
    }

    public void OnDrag(Vector2 delta)
    {
        // Horizontal drags of 5 units or less are ignored; a leftward drag (negative x) goes to
        // page 2, a rightward one to page 1.
        if (Mathf.Abs(delta.x) > 5.0f)
        {
            if (delta.x < 0)
            {
                MoveRight(delta.x);
            }
            else
            {
                MoveLeft(delta.x);
            }
        }
    }

    public void MoveRight(float deltaVal)
    {
        rightEffect.SetActive(false);
        // The new page number is reported before the tween and again in OnMoveCompleteRight.
        movePageEventCallBack(2);
        // The container moves, not the items; 750/1000 gives 0.75 s.
        iTween.MoveTo(this.transform.gameObject, iTween.Hash(
            "position", new Vector3(0, this.transform.localPosition.y, this.transform.localPosition.z),
            "islocal", true,
            "time", 750 / 1000.0f,
            "easetype", iTween.EaseType.linear,
            "oncomplete", "OnMoveCompleteRight",
            "oncompletetarget", this.gameObject));
    }

    public void OnMoveCompleteRight()
    {
        movePageEventCallBack(2);
        // The opposite edge effect appears only once the move has finished.
        leftEffect.SetActive(true);
    }

    public void MoveLeft(float deltaVal)
    {
        leftEffect.SetActive(false);
        movePageEventCallBack(1);
        iTween.MoveTo(this.transform.gameObject, iTween.Hash(
            "position", new Vector3(FrameWidth, this.transform.localPosition.y, this.transform.localPosition.z),
            "islocal", true,
            "time", 750 / 1000.0f,
            "easetype", iTween.EaseType.linear,
            "oncomplete", "OnMoveCompleteLeft",
            "oncompletetarget", this.gameObject));        
    }

    public void OnMoveCompleteLeft()
    {
        movePageEventCallBack(1);
        rightEffect.SetActive(true);
    }

    public void ClickMoveLeft()
    {
        // ClickMoveLeft goes to page 2 and ClickMoveRight to page 1, through the same moves that
        // drags use.
        MoveRight(-3.0f * FrameWidth);
    }

    public void ClickMoveRight()
    {
        MoveLeft(3.0f * FrameWidth);
    }
}
