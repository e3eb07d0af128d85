/*
 * Holds the widgets of one equipment slot: icon, background, cover, level labels, five devour
 * sprites and four effect transforms.
 */
using UnityEngine;

public class ProfileEquipmentItem : MonoBehaviour {
	public int Id;
	public DynamicTexture Icon;
	public UISprite bg;
	public UISprite Cover;
	public UILabel Level;
	public UILabel GoldLv;
	public UISprite[] devour = new UISprite[5];
	public Transform[] effect = new Transform[4];
 
}
