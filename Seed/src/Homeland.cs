using UnityEngine;

/// <summary>
/// The home screen: the owner's name, head, home level and exp, the six fields, the chest, the
/// player occupying the home and those attacking it, and the list of homes to visit.
/// </summary>
public class Homeland : MonoBehaviour
{
	public static Homeland Instance = null;

	public UILabel nameLab;
	public UISprite headIcon;
	public UILabel levelLab;
	public UILabel expLab;
	public UILabel chestLab;
	public UILabel ownerLab;
	public UILabel[] landLabs = new UILabel[6];

	public ScrollViewController enemyScroll;
	public UISprite enemyItem;
	public ScrollViewController friendScroll;
	public HomelandItem friendItem;
	public UIInput searchInput;

	void Awake()
	{
		Instance = this;
		enemyItem.gameObject.SetActive(false);
		friendItem.gameObject.SetActive(false);
	}
}
