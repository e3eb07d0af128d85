/*
 * Lays out a draw's prizes in a grid of 5 columns with 130-unit cells, starting at the hidden
 * rewardItem template. Cells are created only as needed and reused on later calls. Cells beyond
 * the current prize count are hidden, not destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The prizes of a draw, one entry each (copied from rewardItem): icon, name and count.
/// </summary>
public class TreasureRewardList : MonoBehaviour
{
	public TreasureItemReward rewardItem;

	private const int Columns = 5;
	private const float CellSize = 130f;
	private List<TreasureItemReward> items = new List<TreasureItemReward>();

	void Awake()
	{
		rewardItem.gameObject.SetActive(false);
	}

	/// <summary>
	/// Splits the items into three parallel arrays of type, id and count, all of the same length,
	/// then shows them.
	/// </summary>
	public void Show(List<lib.Item> list)
	{
		Show(list.ConvertAll(i => i.type).ToArray(), list.ConvertAll(i => i.item_id).ToArray(), list.ConvertAll(i => i.num).ToArray());
	}

	public void Show(lib.ItemType[] types, int[] ids, int[] nums)
	{
		// Grows the pool until it has one cell per id and never shrinks it. types and nums must be
		// at least as long as ids, or indexing them below throws.
		while (items.Count < ids.Length)
		{
			int i = items.Count;
			GameObject go = Instantiate(rewardItem.gameObject) as GameObject;
			go.name = "reward" + i;
			go.transform.parent = rewardItem.transform.parent;
			go.transform.localScale = Vector3.one;
			// Cell i goes in column i % 5 and row i / 5, so cell 7 sits 260 right and 130 down
			// from the template.
			go.transform.localPosition = rewardItem.transform.localPosition + new Vector3(CellSize * (i % Columns), -CellSize * (i / Columns), 0f);
			items.Add(go.GetComponent<TreasureItemReward>());
		}
		for (int i = 0; i < items.Count; i++)
		{
			// Hides the surplus cells left from an earlier, longer draw and fills the rest.
			// GetRewardType turns each item type into the kind that the icon and name lookups
			// take.
			items[i].gameObject.SetActive(i < ids.Length);
			if (i < ids.Length)
			{
				items[i].Icon.SetTexture(Seed.CommonTools.GetPackageResIconName(Seed.CommonTools.GetRewardType(types[i]), ids[i]));
				items[i].Name.text = Seed.CommonTools.GetPackageResName(Seed.CommonTools.GetRewardType(types[i]), ids[i]);
				items[i].Num.text = nums[i].ToString();
			}
		}
	}
}
