/*
 * Singleton recharge screen. It clones a hidden template into a list of RechargeItem rows, places
 * the current-level and next-level objects in their slots, and shows experience progress. Rows are
 * found through each clone's "bg" child, so the list holds children and removal goes through their
 * parents. Clear resets the labels and the bar, then removes every row.
 */
using UnityEngine;
using System.Collections.Generic;

public class Recharge : MonoBehaviour {

	public GameObject currentV;
	public GameObject nextV;

	public GameObject CopyItem;
	public UILabel expvalue;
	
	public UISprite progressExpBar;

	public UILabel needrechargenum;

	List<RechargeItem> itemlist = new List<RechargeItem>();

	public static Recharge Instance = null;
	void Awake () {
		Instance = this;
		// The template stays in the scene as the source for clones but is hidden by zero scale;
		// AddItem sets each clone back to scale one.
		CopyItem.transform.localScale = Vector3.zero;
	}
	
	void Start () {
	
	}
	
	GameObject cv,nv;
	public UILabel yuanBaoNum;
	
	public void ClearItems()
	{
		for(int i =0 ; i < itemlist.Count ; i ++)
		{
			RechargeItem item = itemlist[i];
			// Each list entry is the clone's "bg" child, so its parent is the whole clone that
			// AddItem created.
			DestroyImmediate(item.transform.parent.gameObject);
		}
		
		itemlist.Clear();
	}
	
	public void AddItem( int index,Vector3 v3,LOGOTYPE logotype,string icontexturename,string name,string price,string logotext,DESCTYPE desctype,int num1, int num2)
	{
		GameObject go = Instantiate(CopyItem) as GameObject;
		go.transform.parent = CopyItem.transform.parent;
		go.transform.localScale = new Vector3(1,1,1); 
		// Clones share the template's parent and are placed at the template's position plus the
		// offset v3.
		go.transform.localPosition = CopyItem.transform.localPosition+v3;
		
		Transform t = go.transform.FindChild("bg");
		RechargeItem item = t.GetComponent<RechargeItem>();
		
		itemlist.Add(item);
		
		item.init(index.ToString(),name,price,icontexturename, logotype, logotext, desctype,num1,num2);	
		
	}

	public void init()
	{
		
	}

	public void SetCurrentVIPPic(GameObject currentVipObj)
	{
		// Only one current-level object is kept: the previous one is destroyed before the new one
		// is parented under currentV and centred.
		if (null!=cv)
		{
			DestroyImmediate(cv);
		}
		currentVipObj.transform.parent = currentV.transform;
		currentVipObj.transform.localScale = new Vector3(1,1,1);
		currentVipObj.transform.localPosition = Vector3.zero;
		
		// Moves the object and all its descendants, inactive ones included, onto the GUIModel
		// layer.
		int lay = LayerMask.NameToLayer("GUIModel");
		
		Transform[] ts = currentVipObj.GetComponentsInChildren<Transform>(true);
		foreach(Transform trans in ts)	
		{
			trans.gameObject.layer=lay;
		}
		cv=currentVipObj;
		// If the container carries a GUIModel, its UpCount is reset to zero.
		GUIModel gm = cv.transform.parent.GetComponent<GUIModel>();
		if (null!=gm)
		{
			gm.UpCount=0;
		}
	}
	
	public void SetNextPic(GameObject nextVipObj)
	{
		// Same steps as SetCurrentVIPPic, applied to the next-level slot under nextV and the nv
		// field.
		if (null!=nv)
		{
			DestroyImmediate(nv);
		}
		nextVipObj.transform.parent = nextV.transform;
		nextVipObj.transform.localScale = new Vector3(1,1,1);
		nextVipObj.transform.localPosition = Vector3.zero;
		
		int lay = LayerMask.NameToLayer("GUIModel");
		
		Transform[] ts = nextVipObj.GetComponentsInChildren<Transform>(true);
		foreach(Transform trans in ts)	
		{
			trans.gameObject.layer=lay;
		}
		nv=nextVipObj;
		GUIModel gm = nv.transform.parent.GetComponent<GUIModel>();
		if (null!=gm)
		{
			gm.UpCount=0;
		}
	}
	
	public void SetNeedRechargeNum(int nValue)
	{
		needrechargenum.text = nValue.ToString();
	}
	
	public void Clear()
	{
		expvalue.text = "0/0";
		needrechargenum.text = string.Empty;
		progressExpBar.enabled = false;
		this.ClearItems();
	}
	
	public void SetExp(int val,int max)
	{
		if(expvalue!=null&&progressExpBar!=null)
		{
			float percent = (float)val/(float)max;
			// A zero val hides the bar. Otherwise PercentToVal maps the fraction to a width: for
			// example, val 30 and max 120 give 0.25. The label always reads "val/max".
			if(val==0)
			{
				progressExpBar.enabled = false;	
			}
			else
			{
				progressExpBar.enabled = true;	
				PercentToVal p = progressExpBar.transform.GetComponent<PercentToVal>();
				int width=(int)p.GetVal(percent);
				progressExpBar.width = width;
			}
			expvalue.text = val.ToString()+"/"+max.ToString();
		}
	}
}
