using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view of the "Shop" prefab: the tabs (copied from tagItem, tag: the tab id), the currencies
/// the shown items cost with what the player holds (copied from resItem) and the item cells.
/// </summary>
public class Shop : MonoBehaviour
{
	public static Shop Instance = null;

	public GameObject tagItem;
	public GameObject resItem;
	public ShopObjsController objCot;

	private const float TagWidth = 160f;
	private const float ResWidth = 200f;
	private List<GameObject> tags = new List<GameObject>();
	private List<GameObject> resList = new List<GameObject>();

	void Awake()
	{
		Instance = this;
		tagItem.SetActive(false);
		resItem.SetActive(false);
		objCot.EventName = "Shop_Item";
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}

	public void InitTypeTag(List<ShopUIInfo.TypeTagUIInfo> infos)
	{
		foreach (GameObject go in tags)
		{
			Destroy(go);
		}
		tags.Clear();
		for (int i = 0; i < infos.Count; i++)
		{
			GameObject go = Copy(tagItem, "tag" + infos[i].id, new Vector3(TagWidth * i, 0f, 0f));
			go.transform.FindChild("name").GetComponent<UILabel>().text = infos[i].name;
			NGUIButtonEvent buttonEvent = go.GetComponent<NGUIButtonEvent>();
			buttonEvent.EventName = "Shop_Tag";
			buttonEvent.Tag = infos[i].id.ToString();
			tags.Add(go);
		}
	}

	/// <summary>
	/// Marks the chosen tab, shows the currencies and fills the item cells.
	/// </summary>
	public void SelectTag(int tagId, List<ShopUIInfo.ResUIInfo> res, List<ShopUIInfo.ItemUIInfo> items)
	{
		foreach (GameObject go in tags)
		{
			go.transform.FindChild("select").gameObject.SetActive(go.name == "tag" + tagId);
		}
		SetRes(res);
		objCot.UpdateItemsUIAndDeleteItemObj(items);
	}

	/// <summary>
	/// The currencies the shown items cost, with what the player holds.
	/// </summary>
	public void SetRes(List<ShopUIInfo.ResUIInfo> res)
	{
		foreach (GameObject go in resList)
		{
			Destroy(go);
		}
		resList.Clear();
		for (int i = 0; i < res.Count; i++)
		{
			GameObject go = Copy(resItem, "res" + i, new Vector3(ResWidth * i, 0f, 0f));
			go.transform.FindChild("icon").GetComponent<DynamicTexture>().SetTexture(res[i].icon);
			go.transform.FindChild("num").GetComponent<UILabel>().text = res[i].num.ToString();
			resList.Add(go);
		}
	}

	GameObject Copy(GameObject template, string name, Vector3 offset)
	{
		GameObject go = Instantiate(template) as GameObject;
		go.name = name;
		go.transform.parent = template.transform.parent;
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = template.transform.localPosition + offset;
		go.SetActive(true);
		return go;
	}
}
