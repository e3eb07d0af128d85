using UnityEngine;

/// <summary>
/// The material slots of the feeding screen, addressed by their place, in a row that drags
/// sideways.
/// </summary>
public class MatObjsController : MonoBehaviour
{
    public MatItem[] items = new MatItem[0];
    public float cellSize = 150f;
    /// <summary>
    /// Slots that fit in view; more can be dragged to.
    /// </summary>
    public int viewCount = 4;

    public void SetItemIcon(int index, string icon)
    {
        items[index].SetIcon(icon);
    }

    public void SetItemBgIcon(int index, string iconBg)
    {
        items[index].SetBgIcon(iconBg);
    }

    public void SetItemStar(int index, int count, string starIcon)
    {
        items[index].SetStar(count, starIcon);
    }

    public void SetItemCount(int index, int count, int total)
    {
        items[index].SetCount(count, total);
    }

    public void OnDrag(Vector2 delta)
    {
        float limit = Mathf.Max(0f, (items.Length - viewCount) * cellSize);
        Vector3 pos = transform.localPosition;
        pos.x = Mathf.Clamp(pos.x + delta.x, -limit, 0f);
        transform.localPosition = pos;
    }
}
