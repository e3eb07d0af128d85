using UnityEngine;

/// <summary>
/// A tab of the "get stronger" guide, known by the id of its row group.
/// </summary>
public class ItemTab : MonoBehaviour
{
    public int tabID;

    public int GetTabID()
    {
        return tabID;
    }
}
