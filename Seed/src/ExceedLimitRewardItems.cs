/*
 * Builds the reward list the same way as the ranking list. It clones copyItem under this transform
 * with offsetPosY spacing, numbers each clone's ItemID by position and sets the panel's scroll
 * bottom.
 */
using UnityEngine;
using System.Collections;

public class ExceedLimitRewardItems : MonoBehaviour
{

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
            GameObject item = Instantiate(copyItem) as GameObject;
            item.transform.parent = transform;
            item.transform.localPosition = new Vector3(copyItem.transform.localPosition.x, 
				                                       copyItem.transform.localPosition.y - offsetPosY * i, 0);
            item.transform.localScale = Vector3.one;
            // The template must carry an ExceedLimitRewardItem. Otherwise GetComponent returns
            // null and this line throws.
            item.GetComponent<ExceedLimitRewardItem>().ItemID = i;
            item.name = "ExceedLimitRewardItem" + i;
            ItemsList.Add(item);
        }
        copyItem.transform.localScale = Vector3.zero;
        // For example, 8 rows at offsetPosY 80 give (8 - 5.7) * 80 = 184. Five or fewer rows give
        // a negative value, which is clamped to 0.
        PanelCol.bottom = (ItemsList.Count - 5.7f) * offsetPosY;
        if (PanelCol.bottom < 0)
        {
            PanelCol.bottom = 0;
        }
    }
	
	public void ClearItems()
    {
        for (int i = 0; i < ItemsList.Count; i++)
        {
            Destroy((GameObject)ItemsList[i]);
        }
        ItemsList.Clear();
    }

    public ExceedLimitRewardItem GetExceedLimitRewardItem(int index)
    {
        // An index outside the list throws, and after ClearItems the list is empty.
        return ((GameObject)ItemsList[index]).GetComponent<ExceedLimitRewardItem>();
    }

}
