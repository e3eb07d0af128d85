/*
 * Panel for the swallow screen, reachable through a static instance, that other code fills with
 * money, coin, partner, material and stat values. Material items are cloned from a template into a
 * row and kept in a dictionary keyed by the order they were added in, which also becomes the tag
 * on their buttons. Partner and material slots can also be set through their controllers, and stat
 * values pass to a SwallowProp on PropObj. Each updater returns quietly when its target object,
 * controller or component is missing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Swallow : MonoBehaviour
{
	public static Swallow Instance = null;
	public GameObject CopyMatItem;
	public GameObject CurPartnerItem;
	public GameObject AfterPartnerItem;
	/// <summary>
	/// Cloned material items keyed by the index given when added; nothing here removes entries, so
	/// keys run 0, 1, 2 in order.
	/// </summary>
	private Dictionary<int, MatItem> Matlist = new Dictionary<int, MatItem>();
	public GameObject PropObj;
	public SwallowProp prop;
	public GameObject TabMatObj;
	public GameObject TabPartnerObj;
	public UILabel moneylabel;
	public UILabel coinlabel;
	public PartnerObjsController PartnerObjsController;
	public MatObjsController MatObjsController;
	public NGUIButtonEvent evt;
	/// <summary>
	/// Index of the last clicked material, -1 until a click is recorded.
	/// </summary>
	public int curClickItemIndex = -1;
	public GameObject curNone;
	public GameObject afterNone;
	private void Awake()
	{
		Swallow.Instance = this;
	}
	private void Start()
	{
	}
	private void Update()
	{
	}
	public void SetMoney(int money)
	{
		this.moneylabel.text = money.ToString();
	}
	public void SetCoin(int coin)
	{
		this.coinlabel.text = coin.ToString();
	}
	/// <summary>
	/// The new item's index is the current count, so the first is 0; it sits 150 units right of the
	/// template per index, e.g. index 2 at the template's x plus 300, on the template's y with z
	/// zero.
	/// </summary>
	public void AddMat(string icon, string iconBg, string iconStar, int count, int total, int star)
	{
		int count2 = this.Matlist.Count;
		GameObject gameObject = UnityEngine.Object.Instantiate(this.CopyMatItem) as GameObject;
		gameObject.transform.parent = this.CopyMatItem.transform.parent;
		gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		float x = this.CopyMatItem.transform.localPosition.x + (float)(count2 * 150);
		gameObject.transform.localPosition = new Vector3(x, this.CopyMatItem.transform.localPosition.y, 0f);
		MatItem component = gameObject.GetComponent<MatItem>();
		component.ItemID = count2;
		component.SetIcon(icon);
		component.SetBgIcon(iconBg);
		component.SetCount(count, total);
		component.SetStar(star, iconStar);
		// Every button inside, including inactive ones, gets the index as its tag so a click can
		// be traced back to this item.
		NGUIButtonEvent[] componentsInChildren = gameObject.GetComponentsInChildren<NGUIButtonEvent>(true);
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			componentsInChildren[i].Tag = count2.ToString();
		}
		this.Matlist.Add(count2, component);
	}
	/// <summary>
	/// Writes one partner slot, chosen by index, through the partner controller.
	/// </summary>
	public void UpdatePartner(int index, string icon, string iconBg, string name, string iconStar, string type, int starcount)
	{
		if (this.PartnerObjsController != null)
		{
			this.PartnerObjsController.SetItemIcon(index, icon);
			this.PartnerObjsController.SetItemBgIcon(index, iconBg);
			this.PartnerObjsController.SetName(index, name);
			this.PartnerObjsController.SetItemStar(index, starcount, iconStar);
			this.PartnerObjsController.SetType(index, type);
		}
	}
	/// <summary>
	/// Updates a material slot through the controller, not the cloned items held in Matlist.
	/// </summary>
	public void UpdateMatItem(int index, string icon, string iconBg, string iconStar, int count, int total, int star)
	{
		if (this.MatObjsController != null)
		{
			this.MatObjsController.SetItemIcon(index, icon);
			this.MatObjsController.SetItemBgIcon(index, iconBg);
			this.MatObjsController.SetItemStar(index, star, iconStar);
			this.MatObjsController.SetItemCount(index, count, total);
		}
	}
	/// <summary>
	/// Fills the PartnerItem on CurPartnerItem; UpdateAfterPartner does the same for
	/// AfterPartnerItem with the same fields.
	/// </summary>
	public void UpdateCurPartner(string icon, string iconBg, string name, string iconStar, int starcount, int lvl, int value)
	{
		if (this.CurPartnerItem != null)
		{
			PartnerItem component = this.CurPartnerItem.GetComponent<PartnerItem>();
			if (component != null)
			{
				component.SetIcon(icon);
				component.SetName(name);
				component.SetBgIcon(iconBg);
				component.SetStar(starcount, iconStar);
				component.Setlvl(lvl);
				component.SetValue(value);
			}
		}
	}
	public void UpdateAfterPartner(string icon, string iconBg, string name, string iconStar, int starcount, int lvl, int value)
	{
		if (this.AfterPartnerItem != null)
		{
			PartnerItem component = this.AfterPartnerItem.GetComponent<PartnerItem>();
			if (component != null)
			{
				component.SetIcon(icon);
				component.SetName(name);
				component.SetBgIcon(iconBg);
				component.SetStar(starcount, iconStar);
				component.Setlvl(lvl);
				component.SetValue(value);
			}
		}
	}
	/// <summary>
	/// Passes all stats to SwallowProp in one call; the three exp values reach setExp as current,
	/// next and maximum.
	/// </summary>
	public void UpdateProps(string propdesc, string propdesc2, string power, string maxpower, string lv, string maxlvl, int att, int nextatt, int protect, int nextprotect, int exp, int nextexp, int maxexp)
	{
		if (this.PropObj != null)
		{
			SwallowProp component = this.PropObj.GetComponent<SwallowProp>();
			if (component != null)
			{
				component.SetPower(power, maxpower);
				component.SetLimit(lv, maxlvl);
				component.SetAtt(att, nextatt);
				component.SetProtect(protect, nextprotect);
				component.setExp(exp, nextexp, maxexp);
				component.SetProp(propdesc, propdesc2);
			}
		}
	}
	public void SetExp(int cur, int add, int max)
	{
		if (this.PropObj != null)
		{
			SwallowProp component = this.PropObj.GetComponent<SwallowProp>();
			if (component != null)
			{
				component.setExp(cur, add, max);
			}
		}
	}
	/// <summary>
	/// Records the clicked index before running ClickEffect.
	/// </summary>
	public void ClickMatItem(int index)
	{
		this.curClickItemIndex = index;
		this.ClickEffect();
	}
	public void ClickEffect()
	{
	}
	public void UpdateCount(int index, int count, int total)
	{
		if (this.MatObjsController != null)
		{
			this.MatObjsController.SetItemCount(index, count, total);
		}
	}
	/// <summary>
	/// Changes the stars on a cloned item found in Matlist; unknown indexes are ignored.
	/// </summary>
	public void UpdataStar(int index, int count, string str)
	{
		MatItem matItemById = this.GetMatItemById(index);
		if (matItemById != null)
		{
			matItemById.SetStar(count, str);
		}
	}
	/// <summary>
	/// Returns null for an index never added.
	/// </summary>
	public MatItem GetMatItemById(int index)
	{
		if (this.Matlist.ContainsKey(index))
		{
			return this.Matlist[index];
		}
		return null;
	}
}
