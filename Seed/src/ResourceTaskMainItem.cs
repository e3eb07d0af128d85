/*
 * One resource category card with a name, description, icon and a drop item. Setting Enable to a
 * non-empty string hides the enter button without restoring it later; the value is always written
 * to Level.
 */
using UnityEngine;

public class ResourceTaskMainItem : MonoBehaviour {

	public UILabel  	Name;
	public UILabel  	Description;
	public UILabel  	Level;
	public DynamicTexture	    Icon;
	public NGUIButtonEvent	    Button_Enter;
	public NGUIButtonEvent	    Button_Item;
	public Transform 	Item_IsFragment;
    public DynamicTexture Item_Icon;
    public DynamicTexture Bg;

	public UISprite   	Item_Bg;
	
	public string Enable
	{
		set
		{
			if(!string.IsNullOrEmpty(value))
			{
				Button_Enter.transform.localScale = Vector3.zero;		
			}
			Level.text = value;
		}
	}
}
