/*
 * Creates a column of ranking rows by cloning copyItem under this transform, then sets how far the
 * panel may scroll.
 */
using UnityEngine;
using System.Collections;

public class ExceedLimitRankItems : MonoBehaviour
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
            // Each clone sits offsetPosY lower than the one before, starting from the template's
            // own position.
            item.transform.localPosition = new Vector3(copyItem.transform.localPosition.x, copyItem.transform.localPosition.y - offsetPosY * i, 0);
            item.transform.localScale = Vector3.one;
            item.name = "ExceedLimitRankItem" + i;
            ItemsList.Add(item);
        }
        copyItem.transform.localScale = Vector3.zero;
        // For example, 10 rows at offsetPosY 60 give (10 - 6.3) * 60 = 222. Six or fewer rows give
        // a negative value, which is clamped to 0.
        PanelCol.bottom = (ItemsList.Count - 6.3f) * offsetPosY;
        if (PanelCol.bottom < 0)
        {
            PanelCol.bottom = 0;
        }
    }

    public void ClearItems()
    {
        for (int i = 0; i < ItemsList.Count; i++)
        {
            // Destroy takes effect at the end of the frame, so cleared rows still exist until
            // then.
            Destroy((GameObject) ItemsList[i]);
        }
        ItemsList.Clear();
    }

    public ExceedLimitRankItem GetExceedLimitRankItem(int index)
    {
        return ((GameObject)ItemsList[index]).GetComponent<ExceedLimitRankItem>();
    }

    public int GetItemCount()
    {
        return ItemsList.Count;
    }

}
