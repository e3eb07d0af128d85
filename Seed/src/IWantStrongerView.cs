using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Tips panel for growing stronger. Instance is set in Awake, so it stays null until this object
/// has woken.
/// </summary>
public class IWantStrongerView : MonoBehaviour {

	public UnityEngine.GameObject itemsTabObjectCopy;
	public StrengthenItemsGroup itemsGroup;

	[HideInInspector][System.NonSerialized]
	public int currentSelectedTabID;

	private List<ItemTab> itemTabs = new List<ItemTab>();

	#region base api

	private static IWantStrongerView instance= null;
	/// <summary>
	///	获取IWantStronger实例
	/// </summary>
	/// <value>
	/// The IWantStrongerView instance.
	/// </value>
	public static IWantStrongerView Instance 
	{
		get 
		{
			return instance;
		}
	}
	
	void Awake()
	{
		instance = this;
	}

	#endregion

	/// <summary>
	/// 初始化ui要显示的物品tabs
	/// </summary>
	/// <param name="infoList">Info list.</param>
	public void InitItemTabs(List<StrengthenItemModel.ItemTabInfo> infoList)
	{
		StrengthenItemModel.Instance.InitItemTabs (infoList);
		EnterPage ();
	}

	/// <summary>
	/// 通过id获取一个Tab
	/// </summary>
	/// <returns>The item tab.</returns>
	/// <param name="id">Identifier.</param>
	public ItemTab GetItemTab(int id)
	{
		foreach (ItemTab t in itemTabs) 
		{
			if(t.GetTabID()==id)
			{
				return t;
			}
		}

		return null;
	}

	/// <summary>
	/// 刷新ui状态
	/// </summary>
	public void UpdateViewState()
	{
		itemsGroup.UpdateViewState ();
	}

	/// <summary>
	/// 进入页面刷新
	/// </summary>
	public void EnterPage()
	{
		itemsGroup.EnterPage ();
	}
}
