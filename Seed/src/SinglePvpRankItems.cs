/*
 * Builds the PvP ranking list by cloning a template row. CreateItems first removes old clones,
 * then stacks count new ones under this object and sets the scroll panel's bottom limit. The
 * getters index into the clone list.
 */
using UnityEngine;
using System.Collections;

public class SinglePvpRankItems : MonoBehaviour {

    public GameObject copyItem;
    public int offsetPosY;
    public UIPanelController PanelCol;
    private ArrayList ItemsList = new ArrayList();

	void Start () 
    {
	}
	void Update () 
    {
	}

    public void CreateItems(int count)
    {
        ClearItems();
        for (int i = 0; i < count; i++)
        {
            // Each clone sits offsetPosY below the previous one, starting at the template
            // position; with an offset of 50, row 2 sits at template y minus 100.
            GameObject item = Instantiate(copyItem) as GameObject;
            item.transform.parent = this.gameObject.transform;
            item.transform.localPosition = new Vector3(copyItem.transform.localPosition.x,
                copyItem.transform.localPosition.y - offsetPosY * i, 0f);
            item.transform.localScale = Vector3.one;
            item.name = "SinglePvpRankItem" + i.ToString();
            ItemsList.Add(item);
        }
        // The template itself is hidden after cloning but kept for the next call.
        copyItem.transform.localScale = Vector3.zero;
        // About 5.6 rows fit before scrolling. Ten rows at offset 50 give a bottom of 220, while 5
        // rows give a negative value that is clamped to 0.
        PanelCol.bottom = (ItemsList.Count - 5.6f) * offsetPosY;
        if (PanelCol.bottom < 0)
            PanelCol.bottom = 0f;
    }

    /// <summary>
    /// Destroys only the clones in the list; the template is not in it.
    /// </summary>
    public void ClearItems()
    {
        for (int i = 0; i < ItemsList.Count; i++)
        {
            Destroy((GameObject)ItemsList[i]);
        }
        ItemsList.Clear();
    }

    public SinglePvpRankItem GetSinglePvpRankItem(int index)
    {
        return ((GameObject)ItemsList[index]).GetComponent<SinglePvpRankItem>();
    }

    public int GetItemCount()
    {
        return ItemsList.Count;
    }
}
