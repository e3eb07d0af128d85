/*
 * Builds the scrollable pet equipment list. CreateItems destroys old rows and clones copyItem
 * count times, offsetPos apart. Each clone gets its index as ItemID and event tag before the
 * template is hidden, and the scroll bottom is set. An empty list hides the click effect and shows
 * the no-item hint. GetEquipItem and SetClickEffect index into the rows that CreateItems made.
 */
using UnityEngine;
using System.Collections;

public class PetEquipItemsControl : MonoBehaviour
{
    public GameObject copyItem;
    public UIPanelController PanelCol;

    public Transform effectTran;

    public UILabel hintNoItemLab;
    public int offsetPos = 110;
    private ArrayList itemsList = new ArrayList();

    void Start()
    {
    }

    void Update()
    {

    }

    public void CreateItems(int count)
    {
        ClearItems();
        for (int i = 0; i < count; i++)
        {
            GameObject tempItem = Instantiate(copyItem) as GameObject;
            tempItem.transform.parent = transform;
            tempItem.transform.localPosition = new Vector3(copyItem.transform.localPosition.x, copyItem.transform.localPosition.y - offsetPos * i, 0);
            tempItem.transform.localScale = Vector3.one;
            // ItemID is set before InitDealEventId so the tags carry the index.
            tempItem.GetComponent<PetEquipItem>().ItemID = i;
            tempItem.GetComponent<PetEquipItem>().InitDealEventId();
            tempItem.name = "PetEquipItem" + i.ToString();
            itemsList.Add(tempItem);
        }
        copyItem.transform.localScale = Vector3.zero;
        // With 10 rows at 110 apart, bottom is (10 − 4.1) × 110 = 649. Four or fewer rows go
        // negative and are clamped to 0.
        PanelCol.bottom = (itemsList.Count - 4.1f) * offsetPos;
        if (PanelCol.bottom < 0)
            PanelCol.bottom = 0;
        // Cleared first so that a previous empty state does not linger once rows exist.
        hintNoItemLab.enabled = false;           
        if (count == 0)
        {
            effectTran.localScale = Vector3.zero;
            hintNoItemLab.enabled = true;  
        }
    }

    public void ClearItems()
    {
        for (int i = 0; i < itemsList.Count; i++)
        {
            Destroy((GameObject)(itemsList[i]));
        }
        itemsList.Clear();
    }

    public PetEquipItem GetEquipItem(int index)
    {
        // An index outside the rows from the last CreateItems throws ArgumentOutOfRangeException.
        return ((GameObject)itemsList[index]).GetComponent<PetEquipItem>();
    }

    public void SetClickEffect(int index)
    {
        effectTran.localScale = Vector3.one;
        // Uses world position, so the effect lands on the row even though it has a different
        // parent.
        effectTran.position = ((GameObject)itemsList[index]).transform.position;
    }

}
