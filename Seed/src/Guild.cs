/*
 * Builds the guild list by cloning a hidden template row and fills the screen's two cost displays.
 * AddItem stacks clones downward under Trans and stores them in guildlist, where other code can
 * find a row by position or by id to switch its ready state. addCost fills the first cost slot on
 * its first call and the second slot on every later call, using a counter that this class never
 * resets.
 */
using UnityEngine;
using System.Collections.Generic;

public class Guild : MonoBehaviour {

	public static Guild Instance = null;

	public GameObject CopyItem;
	public Transform Trans;

	public UILabel findlabel;
	public UILabel createlabel;
	public UIInput createInput;
	public UIInput findInput;
	public GuildItem CurItem;

	public UITapGroup tapGroup;

	public UIPanelController uiPanelController;
	//costs
	public UISprite costIcon1;
	public UILabel costLabel1;
	public UISprite costIcon2;
	public UILabel costLabel2;
	private int index;

    private List<GuildItem> guildlist = new List<GuildItem>();

	void Awake()
	{
		Instance = this;
		
		// The template stays in the scene scaled to zero, so only its clones are visible.
		CopyItem.transform.localScale = Vector3.zero;

	}

	void Start () {
	
	}
	public void setCost1(int cost)
	{	
		// A cost of zero or less hides both the label and the icon for that slot, though the label
		// text is still updated.
		bool show = cost>0?true:false;
		costLabel1.text = cost.ToString();
		costLabel1.gameObject.SetActive(show);
		costIcon1.gameObject.SetActive(show);

	}
	public void setIcon1(string icon)
	{
		costIcon1.spriteName = icon;
		
	}
	public void setCost2(int cost)
	{	
		bool show = cost>0?true:false;
		costLabel2.text = cost.ToString();
		costLabel2.gameObject.SetActive(show);
		costIcon2.gameObject.SetActive(show);
		
	}
	public void setIcon2(string icon)
	{
		costIcon2.spriteName = icon;

		
	}
	/// <summary>
	/// After the first call every call goes to slot 2, so a third call overwrites the second cost.
	/// </summary>
	public void addCost(int cost,string icon="")
	{
		if(index==0)
		{
			setCost1(cost);
			setIcon1(icon);
	
		}
		else
		{
			setCost2(cost);
			setIcon2(icon);

		}
		index++;
	}
	public void AddItem(int index,long id,int lvl,string name,string strcount,string desc,bool bReady)
	{
		int count = guildlist.Count;
		
		GameObject item = Instantiate(CopyItem) as GameObject;
		item.transform.parent = Trans;
		item.transform.localScale = new Vector3(1f, 1f,1f);
		// Rows are spaced 92 units down from the template's y: the first sits at the template's
		// height and the third 184 below it.
		item.transform.localPosition = new Vector3(5,CopyItem.transform.localPosition.y + -92* count,0);
		

		GuildItem guildItem = item.GetComponent<GuildItem>();
		guildItem.netId = id;
		guildItem.evt.Tag = id.ToString();
		guildItem.lvl.text = lvl.ToString();
		guildItem.desc.text = desc;
		guildItem.people.text = strcount;
		guildItem.guildname.text = name;
		// bReady hides the row's button and shows its sent label; UpdateItemState applies the same
		// switch to an existing row.
		if(bReady)
		{
			guildItem.evt.gameObject.SetActive(false);
			guildItem.sendlabel.gameObject.transform.localScale = Vector3.one;

		}
		else
		{
			guildItem.evt.gameObject.SetActive(true);
			guildItem.sendlabel.gameObject.transform.localScale = Vector3.zero;
			
		}
		
		guildlist.Add(guildItem);
        // From the fifth row on, each added row extends uiPanelController.bottom by 96; the first
        // four rows leave it unchanged.
        if (guildlist.Count >= 5)
        {
            uiPanelController.bottom += 96f;
        }
		
	}
	public void UpdateItemState(long id, bool bReady)
	{
		GuildItem item = GetGuildItemById(id);
        if (item != null)
        {
            if (bReady)
            {
                item.evt.gameObject.SetActive(false);
                item.sendlabel.gameObject.transform.localScale = Vector3.one;

            }
            else
            {
                item.evt.gameObject.SetActive(true);
                item.sendlabel.gameObject.transform.localScale = Vector3.zero;

            }
        }

	}

	/// <summary>
	/// Returns null for an index at or past the end of the list.
	/// </summary>
	public GuildItem GetGuildItemByIndex(int index)
	{
		if (index < guildlist.Count)
			return guildlist[index];
		return null;
	}
	
	/// <summary>
	/// Linear search that returns the first row whose netId matches, or null; UpdateItemState does
	/// nothing for an id that is not found.
	/// </summary>
	public GuildItem GetGuildItemById(long id)
	{
		for (int i = 0; i < guildlist.Count; i++)
		{
			GuildItem item = guildlist[i];
			if (item.netId == id)
				return item;
		}
		return null;
	}
	
}
