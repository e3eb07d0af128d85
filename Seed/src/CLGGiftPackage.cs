using UnityEngine;

/// <summary>
/// One reward of a gift: icon on its quality frame, name and count, a mark on a paid reward; a
/// click shows the item's tip. A slot without a reward is hidden.
/// </summary>
public class CLGGiftPackage : MonoBehaviour
{
	public DynamicTexture icon;
	public UISprite bg;
	public UILabel nameLab;
	public UILabel numLab;
	public GameObject vipMark;

	private GiftsUIInfo.GiftInfo gift;

	/// <summary>
	/// index is the slot and listId the gift's row; free tells the free rewards from the paid ones.
	/// </summary>
	public void SetInfo(GiftsUIInfo.GiftInfo info, int index, int listId, bool free)
	{
		gift = info;
		if (info == null || !info.active)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		icon.SetTexture(info.iconName);
		bg.spriteName = info.bgName;
		nameLab.text = info.giftname;
		numLab.text = info.num.ToString();
		vipMark.SetActive(!free);
	}

	void OnClick()
	{
		Seed.ToolTipsMgr.Instance.CreateItemTips(gift.itemID, gift.itemType);
	}
}
