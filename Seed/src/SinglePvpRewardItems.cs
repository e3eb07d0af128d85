/*
 * Builds the PvP reward list by cloning a template row and numbering each clone, then sets the
 * scroll panel's bottom limit. It follows the same flow as the ranking list but with a taller
 * visible area.
 */
using UnityEngine;
using System.Collections;

public class SinglePvpRewardItems : MonoBehaviour {
    public GameObject copyItem;
    public int offsetPosY;
    public UIPanelController PanelCol;
    private ArrayList ItemsList = new ArrayList();
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

    public void CreateItems(int count)
    {
        ClearItems();
        for (int i = 0; i < count; i++)
        {
            // Rows step down by offsetPosY from the template position, and ItemID records the row
            // index for later lookup.
            GameObject item = Instantiate(copyItem) as GameObject;
            item.transform.parent = this.gameObject.transform;
            item.transform.localPosition = new Vector3(copyItem.transform.localPosition.x,
                copyItem.transform.localPosition.y - offsetPosY * i, 0f);
            item.transform.localScale = Vector3.one;
            item.GetComponent<SinglePvpRewardItem>().ItemID = i;
            item.name = "SinglePvpRewardItem" + i.ToString();
            ItemsList.Add(item);
        }
        copyItem.transform.localScale = Vector3.zero;
        // About 6.8 rows fit before scrolling. Ten rows at offset 100 give a bottom of 320, while
        // 6 rows give a negative value that is clamped to 0.
        PanelCol.bottom = (ItemsList.Count - 6.8f) * offsetPosY;
        if (PanelCol.bottom < 0)
            PanelCol.bottom = 0f;
    }

    /// <summary>
    /// Removes only the clones; the template stays, hidden, for the next CreateItems call.
    /// </summary>
    public void ClearItems()
    {
        for (int i = 0; i < ItemsList.Count; i++)
        {
            Destroy((GameObject)ItemsList[i]);
        }
        ItemsList.Clear();
    }

    public SinglePvpRewardItem GetSinglePvpRewardItem(int index)
    {
        return ((GameObject)ItemsList[index]).GetComponent<SinglePvpRewardItem>();
    }
}
