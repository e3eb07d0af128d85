/*
 * A single tile in the strengthen list that shows one item's name, description and icon, and is
 * hidden by scaling its parent to zero instead of deactivating it.
 */
using UnityEngine;

public class StrengthenItem : MonoBehaviour {
	public UILabel nameLabel;

	public UILabel descLabel;

	public UISprite icon;

	public DynamicTexture bg;

	private void Awake()
	{
		transform.parent.localScale = Vector3.zero;
	}


	/// <summary>
	/// Fills the tile and tags its button with the item's tag, so info must not be null; restoring
	/// the parent's scale is what makes the tile visible again.
	/// </summary>
	public void UpdateView(StrengthenItemModel.ItemInfo info)
	{
		nameLabel.text = info.name;
		descLabel.text = info.description;
		icon.spriteName = info.iconName;
		bg.SetTexture("strong_part_bg");

		GetComponent<NGUIButtonEvent>().EventName = "Strengthen_Item_Clicked";
		GetComponent<NGUIButtonEvent>().Tag = info.tag;
		transform.parent.localScale = Vector3.one;
	}

	public void Close()
	{
		transform.parent.localScale = Vector3.zero;
	}

	/// <summary>
	/// Forwards drags to the group so swiping on a tile turns pages.
	/// </summary>
	private void OnDrag(Vector2 delta)
	{
		IWantStrongerView.Instance.itemsGroup.OnDrag(delta);
	}
}
