/*
 * Drives a panel of material and partner entries cloned from templates, plus fixed current and
 * after partner slots and a property block. AddMat and AddPartner give each clone the next index
 * as its id, lay clones out in a row 150 apart starting at the template, and stamp that id into
 * every button Tag, so click handlers can turn a Tag back into an entry through GetMatItemById or
 * GetPartnerItemById. Nothing here removes entries, so ids run from 0 to count-1. ClickItem
 * remembers the chosen material and moves the click effect onto it.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlyUp : MonoBehaviour {
    public static FlyUp Instance = null;
    public GameObject CopyItem;
    public GameObject CopyMatItem;
    public GameObject CurPartnerItem;
    public GameObject AfterPartnerItem;
    public GameObject PropObj;
    public UILabel moneylabel;
    public UILabel coinlabel;
    /// <summary>
    /// Keyed by the id given in AddMat, which equals the count before insertion.
    /// </summary>
    Dictionary<int, MatItem> Matlist = new Dictionary<int, MatItem>();
    public ClickItemEffect clickItemEffect;

    /// <summary>
    /// An entry's position in this list equals its ItemID.
    /// </summary>
    List<PartnerItem> Partnerlist = new List<PartnerItem>();
    
    public SwallowProp prop;
    public GameObject curNone;
    public GameObject afterNone;
    public NGUIButtonEvent evt;

    public PartnerObjsController PartnerObjsController;

    /// <summary>
    /// Stays at -1 until ClickItem runs.
    /// </summary>
    public int curClickItemIndex = -1;
    void Awake()
    {
        Instance=this;
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void SetMoney(int money)
    {
        moneylabel.text = money.ToString();
    }
    public void SetCoin(int coin)
    {
        coinlabel.text = coin.ToString();
    }
    public void AddMat(string icon, string iconBg, int count, int total)
    {
        // Next free id: with two materials already added, this one gets 2.
        int id = Matlist.Count;

        GameObject obj = Instantiate(CopyMatItem) as GameObject;
        obj.transform.parent = CopyMatItem.transform.parent;
        obj.transform.localScale = new Vector3(1,1,1);
        // Id 2 lands 300 to the right of the template, at the template's y.
        float x= CopyMatItem.transform.localPosition.x+id*150;
        obj.transform.localPosition = new Vector3(x,CopyMatItem.transform.localPosition.y,0);
        MatItem item = obj.GetComponent<MatItem>();
        item.ItemID = id;
        item.SetIcon(icon);
        item.SetBgIcon(iconBg);
        item.SetCount(count, total);
        // Inactive children are included, so hidden buttons also carry the id.
        NGUIButtonEvent[] evts = obj.GetComponentsInChildren<NGUIButtonEvent>(true);
        for (int i = 0; i < evts.Length; i++)
        {
            evts[i].Tag = id.ToString();
        }
        Matlist.Add(id,item);
    }

    public void AddPartner(string icon,string iconBg ,string staricon,string name,int starnum,int lvl,int value,long severid)
    {
        int id = Partnerlist.Count;
        GameObject obj = Instantiate(CopyItem) as GameObject;
        obj.transform.parent = CopyItem.transform.parent;
        obj.transform.localScale = new Vector3(1, 1, 1);
        float x = CopyItem.transform.localPosition.x+id*150;
        obj.transform.localPosition = new Vector3(x, CopyItem.transform.localPosition.y, 0);
        PartnerItem item = obj.GetComponent<PartnerItem>();
        item.ItemID = id;
        item.SetIcon(icon);
        item.SetBgIcon(iconBg);
        item.SetStar(starnum, staricon);
        item.Setlvl(lvl);
        item.SetValue(value);
        // New partner entries start with their mask hidden.
        item.mask.gameObject.SetActive(false);
        // This server id is what GetPartnerItemBySeverId searches for.
        item.id = severid;
        NGUIButtonEvent[] evts = obj.GetComponentsInChildren<NGUIButtonEvent>(true);
        for (int i = 0; i < evts.Length; i++)
        {
            evts[i].Tag = id.ToString();
        }

        Partnerlist.Add(item);
    }
    public void ClickItem(int index)
    {
        curClickItemIndex = index;
        ClickEffect();
    }
    /// <summary>
    /// Expects curClickItemIndex to be an id added by AddMat, since GetMatItemById returns null
    /// otherwise; the effect is placed at the item's world position.
    /// </summary>
    public void ClickEffect()
    {
        MatItem item = GetMatItemById(curClickItemIndex);
        clickItemEffect.gameObject.SetActive(true);
        clickItemEffect.SetPos(item.gameObject.transform.position);
    }
    /// <summary>
    /// Ids not in Matlist are ignored.
    /// </summary>
    public void UpdateMatItem(int  index, string icon, string iconBg, int count, int total)
    {
        MatItem item = GetMatItemById(index);
        if (item != null)
        {
            item.SetIcon(icon);
            item.SetBgIcon(iconBg);
            item.SetCount(count, total);
        }
        
    }
    /// <summary>
    /// Writes into the fixed slot, not a cloned entry; nothing happens if the slot or its
    /// PartnerItem is missing.
    /// </summary>
    public void UpdateCurPartner(string icon,string iconBg, string name,string iconStar,int starcount,int lvl,int value)
    {
        if (CurPartnerItem != null)
        {
            PartnerItem tempItem = CurPartnerItem.GetComponent<PartnerItem>();
            if (tempItem != null)
            {
                tempItem.SetIcon(icon);
                tempItem.SetName(name);
                tempItem.SetBgIcon(iconBg);
                tempItem.SetStar(starcount, iconStar);
                tempItem.Setlvl(lvl);
                tempItem.SetValue(value);
            }
        }
    }
    public void UpdateAfterPartner(string icon, string iconBg, string name, string iconStar, int starcount, int lvl, int value)
    {
        if (AfterPartnerItem != null)
        {
            PartnerItem tempItem = AfterPartnerItem.GetComponent<PartnerItem>();
            if (tempItem != null)
            {
                tempItem.SetIcon(icon);
                tempItem.SetName(name);
                tempItem.SetBgIcon(iconBg);
                tempItem.SetStar(starcount, iconStar);
                tempItem.Setlvl(lvl);
                tempItem.SetValue(value);
            }
        }
    }
    /// <summary>
    /// Reads SwallowProp from PropObj on each call and passes each value pair on; skipped when
    /// either is missing.
    /// </summary>
    public void UpdateProps(string power,string maxpower,string lv, string maxlvl,int att,int nextatt,int protect,int nextprotect,int cur,int nextexp,int maxexp)
    {
        if (PropObj != null)
        {
            SwallowProp tempItem = PropObj.GetComponent<SwallowProp>();
            if (tempItem != null)
            {
                tempItem.SetPower(power,maxpower);
                tempItem.SetLimit(lv, maxlvl);
                tempItem.SetAtt(att,nextatt);
                tempItem.SetProtect(protect, nextprotect);
                tempItem.setExp(cur,nextexp,maxexp);
            }
        }
    }
    public void UpdateCount(int index,int count,int total)
    {
        MatItem item = GetMatItemById(index);
        if (item != null)
        {
            item.SetCount(count,total);
        }
    }
    /// <summary>
    /// Same lookup as UpdateProps, but only the experience values are passed on.
    /// </summary>
    public void SetExp(int cur,int add,int max)
    {
        if (PropObj != null)
        {
            SwallowProp tempItem = PropObj.GetComponent<SwallowProp>();
            if (tempItem != null)
            {
                tempItem.setExp(cur,add,max);
            }
        }
    }
    public MatItem GetMatItemById(int index)
    {
        if (Matlist.ContainsKey(index))
        {
            return Matlist[index];
        }
        return null;
    }
    /// <summary>
    /// Checks only the upper bound; ids from AddPartner are list positions.
    /// </summary>
    public PartnerItem GetPartnerItemById(int index)
    {
        if (index < Partnerlist.Count)
        {
            return Partnerlist[index];
        }
        return null;
    }
    /// <summary>
    /// Linear search that returns the first entry with that server id, or null.
    /// </summary>
    public PartnerItem GetPartnerItemBySeverId(long id)
    {
        for (int i = 0; i < Partnerlist.Count; i++)
        {
            if (Partnerlist[i].id == id)
            { 
                return Partnerlist[i]; 
            }
        }
        return null;
    }
}
