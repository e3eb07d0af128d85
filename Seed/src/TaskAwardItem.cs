/*
 * Shows one reward slot: a count label, an icon texture and a background frame chosen from the
 * item's quality.
 */
using UnityEngine;

public class TaskAwardItem : MonoBehaviour {


	public UILabel Number;
	public DynamicTexture Icon;
    public UISprite NumBg;
    public UISprite Bg;
    public UILabel name;
    /// <summary>
    /// Holds the item id passed to TaskAward.AddAwardItem, which defaults to zero.
    /// </summary>
    public int id;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Zero clears the label instead of showing x0. A value of 3 shows x3.
	/// </summary>
	public void SetNum( int val )
	{
		if(0 == val)
		{
			Number.text = string.Empty;
			return;
		}
		
		Number.text = "x" + val.ToString();
	}
	
	public void SetIcon(string iconName)
	{
		// An empty name hides the texture instead of loading it.
		if( string.Empty == iconName )
		{
			Icon.enabled = false;
			return;
		}
		
		Icon.SetTexture(iconName);
		Icon.SetTexture(iconName);
		Icon.enabled = true;
	}

    /// <summary>
    /// Each quality in the enum maps to its own frame sprite, from box1_bg to box6_bg. Any other
    /// value falls back to box1_bg.
    /// </summary>
    public void SetQuality(int quality)
    {
        string path = "box1_bg";
        switch ((EquipmentCommon.EquipQuality_E)quality)
        {
            case EquipmentCommon.EquipQuality_E.normal:
                path = "box1_bg";
                break;
            case EquipmentCommon.EquipQuality_E.green:
                path = "box2_bg";
                break;
            case EquipmentCommon.EquipQuality_E.blue:
                path = "box3_bg";
                break;
            case EquipmentCommon.EquipQuality_E.purple:
                path = "box4_bg";
                break;
            case EquipmentCommon.EquipQuality_E.orange:
                path = "box5_bg";
                break;
            case EquipmentCommon.EquipQuality_E.yellow:
                path = "box6_bg";
                break;
            default:
                path = "box1_bg";
                break;
        }

        Bg.spriteName = path;
    }

}
