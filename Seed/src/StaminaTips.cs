/*
 * Keeps a fixed group of tip items, reachable through a static instance, and finds them by array
 * index or by stored item id.
 */
using UnityEngine;

public class StaminaTips : MonoBehaviour
{
	public static StaminaTips Instance = null;
	private void Awake()
	{
		Instance = this;
	}
	public StaminaTipItem[] StaminaTipItemGroup = new StaminaTipItem[3];
	private void Start()
	{
	}
	private void Update()
	{
	}
	public StaminaTipItem GetItemByIndex(int index)
	{
		// Only the upper bound is checked, so a negative index throws instead of returning null.
		if (index < this.StaminaTipItemGroup.Length)
		{
			return this.StaminaTipItemGroup[index];
		}
		return null;
	}
	/// <summary>
	/// Returns the first item whose id matches, or null when none does.
	/// </summary>
	public StaminaTipItem GetItemById(int id)
	{
		for (int i = 0; i < this.StaminaTipItemGroup.Length; i++)
		{
			if (this.StaminaTipItemGroup[i].itemId == id)
			{
				return this.StaminaTipItemGroup[i];
			}
		}
		return null;
	}
	/// <summary>
	/// Hides every item in the group without destroying any.
	/// </summary>
	public void ResetItems()
	{
		for (int i = 0; i < this.StaminaTipItemGroup.Length; i++)
		{
			StaminaTipItem staminaTipItem = this.StaminaTipItemGroup[i];
			staminaTipItem.gameObject.SetActive(false);
		}
	}
}
