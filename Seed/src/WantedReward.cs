/*
 * Builds a fixed list of eleven reward groups from a template at startup and raises the scroll
 * panel's lower limit as groups are added. Other code fills the groups in through
 * Instance.GetItemByIndex. Reward items inside the groups forward drags to uiPanelController.
 */
using UnityEngine;
using System.Collections.Generic;

public class WantedReward : MonoBehaviour
{
    public static WantedReward Instance = null;

    public Transform OffsetTrans;
    public Transform RewardTrans;
    public WantedRewardGroup item1;
    public GameObject CopyItem;
    public UILabel label1;

    public UILabel label2;

    public UIPanelController uiPanelController;

    public UILabel clicklabel;

    private List<WantedRewardGroup> WantedRewardGrouplist = new List<WantedRewardGroup>();

    public Vector3 vPos = Vector3.zero;

    void Awake()
    {
        Instance = this;

        // Eleven groups are created here, and CopyItem is hidden only afterwards; each clone is
        // set to scale 1 regardless.
        for (int i = 0; i < 11; i++ )
        {
            AddItem(i);
        }

        CopyItem.transform.localScale = Vector3.zero;
    }
    // Use this for initialization
    void Start()
    {
    
    }
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    public void AddItem(int index)
    {
        int numb = WantedRewardGrouplist.Count;
        GameObject GameObject_ItemGroup = GameObject.Instantiate(CopyItem) as GameObject;
        // Groups are parented under RewardTrans, not under the template's parent.
        GameObject_ItemGroup.transform.parent = RewardTrans;
        GameObject_ItemGroup.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        // Spacing varies: index 0 sits at 0, 1 at -140, 2 at -115*2-30 = -260, 3 at -120*3-20 =
        // -380, then each further group is 120 lower.
        if (numb < 2)
        {
            GameObject_ItemGroup.transform.localPosition = new Vector3(0, numb * -140, 0);
        }
        else if(numb == 2)
        {
            GameObject_ItemGroup.transform.localPosition = new Vector3(0, numb * -115 - 30, 0);
        }
        else
        {
            GameObject_ItemGroup.transform.localPosition = new Vector3(0, numb * -120 - 20, 0);
        }
        
        WantedRewardGroup item1 = GameObject_ItemGroup.GetComponent<WantedRewardGroup>();

        WantedRewardGrouplist.Add(item1);

        // From the fourth group on, each one adds 126 to the scroll limit; eleven groups add 8 ×
        // 126 = 1008.
        if (WantedRewardGrouplist.Count > 3)
        {
            uiPanelController.bottom += 126.0f;
        }
    }
    public WantedRewardGroup GetItemByIndex(int index)
    {
        // Indexes past the end return null; negative ones throw from the list indexer.
        if (index < WantedRewardGrouplist.Count)
        {
            return WantedRewardGrouplist[index];
        }
        return null;
    }
}
