/*
 * Builds and scrolls a horizontal strip of gem slots. CreateItems clones a template, places a
 * highlight effect on the first slot and works out how far the strip may scroll. Drags from the
 * slots arrive in OnDrag, which pans this container between zero and that limit. The left and
 * right effects show which directions still have hidden slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipmentDiamondItems : MonoBehaviour {

    public GameObject CopyItem;

    public static EquipmentDiamondItems Instance = null;

    public GameObject mClickItemEffect;

    public GameObject rightEffect;
    public GameObject leftEffect;

    public List<EquipmentDiamondItem> EquipmentDiamondItemsList = new List<EquipmentDiamondItem>();

    /// <summary>
    /// Distance between slot positions in local units. It is also the unit used for the scroll
    /// limit and for the button steps.
    /// </summary>
    public float FrameWidth = 102;

    /// <summary>
    /// The furthest leftward offset of the container. Zero means every slot fits, and dragging then
    /// does nothing.
    /// </summary>
    float rightLimitWidth;

    void Awake()
    {
        Instance = this;
    }

    public void CreateItems(int count)
    {
        ClearItems();

        this.transform.localPosition = Vector3.zero;

        for (int i = 0; i < count; i++)
        {
            GameObject go = UnityEngine.Object.Instantiate(CopyItem) as GameObject;
            go.transform.parent = CopyItem.transform.parent;
            go.transform.localScale = new Vector3(1f, 1f, 1f);
            go.transform.localPosition = new Vector3(i * FrameWidth, 0, 0);
            EquipmentDiamondItem tempItem = go.GetComponent<EquipmentDiamondItem>();
            tempItem.Id = i;
            go.name = "item_" + i.ToString();
            EquipmentDiamondItemsList.Add(tempItem);
        }
        // The highlight starts on the first created slot, so count is expected to be at least one.
        SetClickItemEffect(EquipmentDiamondItemsList[0].transform.position);
        mClickItemEffect.transform.localScale = Vector3.one;
        CopyItem.transform.localScale = Vector3.zero;

        // Five slots fit without scrolling. With 8 slots of width 102 the limit is 3 * 102 = 306,
        // so x may range from -306 to 0. With 5 or fewer slots the limit is clamped to 0 and the
        // right effect is hidden.
        rightLimitWidth = (EquipmentDiamondItemsList.Count - 5) * FrameWidth;
        if (rightLimitWidth <= 0)
        {
            rightLimitWidth = 0;
            rightEffect.SetActive(false);
        }
        else
        {
            rightEffect.SetActive(true);
        }
        leftEffect.SetActive(false);
    }

    public void ClearDiamondsInfo()
    {
        CopyItem.transform.localScale = Vector3.zero;
        mClickItemEffect.transform.localScale = Vector3.zero;
        rightEffect.SetActive(false);
        leftEffect.SetActive(false);
    }

    void ClearItems()
    {
        for (int i = 0; i < EquipmentDiamondItemsList.Count; i++)
        {

            UnityEngine.Object.DestroyImmediate(EquipmentDiamondItemsList[i].gameObject);

        }
        EquipmentDiamondItemsList.Clear();
    }

    public void SetClickItemEffect(Vector3 pos)
    {
        mClickItemEffect.transform.position = pos;
    }

    public void SetClickItemEffectByIndex(int index)
    {
        SetClickItemEffect(EquipmentDiamondItemsList[index].transform.position);
    }

    public void OnDrag(Vector2 delta)
    {
        if (rightLimitWidth <= 0) return;
        // Horizontal moves of 5 units or less do nothing. A leftward drag has a negative x and
        // pans the strip left.
        if (Mathf.Abs(delta.x) > 5)
        {
            if (delta.x < 0)
            {
                MoveLeft(delta.x);
            }
            else
            {
                MoveRight(delta.x);
            }
        }
    }
    //向右移动
    public void MoveRight(float deltaVal)
    {
        rightEffect.SetActive(true);
        Vector3 pos = this.transform.localPosition;
        pos.x += deltaVal;
        // Movement stops at the start of the strip, and the left effect is hidden because no slots
        // remain to the left.
        if (pos.x > 0)
        {
            pos.x = 0;
            leftEffect.SetActive(false);
        }
        this.transform.localPosition = pos;
    }
    //向左移动
    public void MoveLeft(float deltaVal)
    {
        leftEffect.SetActive(true);
        Vector3 pos = this.transform.localPosition;
        pos.x += deltaVal;
        if (pos.x < -rightLimitWidth)
        {
            pos.x = -rightLimitWidth;
            rightEffect.SetActive(false);
        }
        this.transform.localPosition = pos;
    }

    public void ClickMoveLeft()
    {
        // A button press moves three slots at once, which is 306 units at the default width.
        MoveLeft(-3 * FrameWidth);
    }

    public void ClickMoveRight()
    {
        MoveRight(3 * FrameWidth);
    }
}
