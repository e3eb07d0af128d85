/*
 * Keeps a ranking list under uiPanelController.trans, reached through the static Instance set in
 * Awake. AddMainActivityItem clones the zero-scaled template below the previous row and tracks it
 * in multiFightItemList, which the lookups, SetCurBG and Clear walk.
 */
using UnityEngine;
using System.Collections.Generic;

public class MultiFightUI : MonoBehaviour {
	public UIPanelController uiPanelController;
	public GameObject CopyItem;
	public MainBtnClick btnClick;
    public GameObject PerpareTrans;
    public UILabel PerpareTime;
    public UILabel curInter;
    public GameObject QuitObject;
    public KillNum killNum;

	public static MultiFightUI Instance = null;

	void Awake() 
	{
		Instance = this;
		CopyItem.transform.localScale = Vector3.zero;
	}

	public List<MultiFightItem> multiFightItemList = new List<MultiFightItem>();

    public void AddMainActivityItem(long itemid, int ranking, string nickName, string kill, bool offLine) {
		int index = multiFightItemList.Count ;

		GameObject temp = Instantiate(CopyItem) as GameObject;
		temp.transform.parent = uiPanelController.trans;
		temp.transform.localScale = new Vector3(1,1,1);
		// index is the count before adding, so rows sit at y = 0, -25, -50 at the template's x,
		// and the same index is stored as id.
		temp.transform.localPosition = new Vector3(CopyItem.transform.localPosition.x,-25 * index,0);

		MultiFightItem tempItem = temp.GetComponent<MultiFightItem>();
		tempItem.desc1.text = ranking +"  "+ nickName;
		tempItem.desc2.text = kill;
        // Offline players get gray text; online ones get white names and green kill counts.
        if (offLine)
        {
            tempItem.desc1.color = Color.gray;
            tempItem.desc2.color = Color.gray;
        }
        else
        {
            tempItem.desc1.color = Color.white;
            tempItem.desc2.color = Color.green;
        }

		tempItem.itemid = itemid;
		tempItem.id = index;

		multiFightItemList.Add(tempItem);

		// From the sixth row on, each row extends the panel's bottom by 25, so with 7 rows bottom
		// grows by 50.
		if(multiFightItemList.Count > 5)
		{
            uiPanelController.bottom += 25;
		}
	}

    public MultiFightItem GetMultiFightItemByIndex(int index)
    {
        if (index < multiFightItemList.Count)
        {
            return multiFightItemList[index];
        }
        return null;
    }

    public MultiFightItem GetMultiFightItemById(long id)
    {
        for (int i = 0; i < multiFightItemList.Count; i++)
        {
            MultiFightItem item = multiFightItemList[i];
            if (item.itemid == id)
            {
                return multiFightItemList[i];
            }

        }

        return null;
    }

    public void Clear()
    {
        for (int i = 0; i < multiFightItemList.Count; i++)
        {
            // Destroys the row objects and empties the list, so the next added row gets index 0
            // again; uiPanelController.bottom is left as it is.
            Destroy(multiFightItemList[i].gameObject);
        }

        multiFightItemList.Clear();
    }

    public void SetCurBG(long id)
    {
        // Every row with a matching id gets its selBg enabled; no row is deselected here.
        for (int i = 0; i < multiFightItemList.Count; i++)
        {
            MultiFightItem item = multiFightItemList[i];
            if (item.itemid == id)
            {
                multiFightItemList[i].selBg.enabled = true;
            }
        }
    }

}
