using UnityEngine;

/// <summary>
/// One stat row. It has a value label and a bar whose width stands for the stat's percentage.
/// </summary>
public class WeaponPropItem : MonoBehaviour
{
    public UILabel prop;                // 属性

    public UILabel value;               // 数值

    public UISprite propSprite;         // 色块

    public PercentToVal propChange;     // 百分比与属性换算

    /// <summary>
    /// The getter turns the bar width back into a percent through propChange. The setter takes the
    /// bar width from propChange.GetVal(value), truncated to int.
    /// </summary>
    public float Percent                // 属性百分比
    {
        get
        {
            return propChange.GetPercent(propSprite.width);
        }
        set
        {
            int val = (int)propChange.GetVal(value);
            propSprite.width = val;
        }
    }

    public int id;

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
