/*
 * One stage entry. Setting Enable to a non-empty level hides the enter button by zero scale; the
 * value is always written to Level, and an empty value does not bring the button back.
 */
using UnityEngine;

public class ResourceTaskItem : MonoBehaviour {

	public UILabel  	Level;
	public DynamicTexture	    Icon;
    public DynamicTexture Bg;
	public UILabel  	Stamina;
	public Transform[]  Stars=new Transform[7];		
	public NGUIButtonEvent	    Button_Enter;
	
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
