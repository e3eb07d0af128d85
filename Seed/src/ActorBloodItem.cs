/*
 * Wraps an NGUI sprite's fill amount as a health bar that runs from 0 to 1.
 */
using System.Xml.Serialization;
using UnityEngine;

public class ActorBloodItem : MonoBehaviour 
{
    public UISprite blood_value;
	public UILabel serverid;

    private float currentHp = 0;

    public float BloodValue
    {
        get
        {
            return blood_value.fillAmount;
        }

        set
        {
            // The raw value is compared, not the clamped one: setting 1.5 fills to 1, a repeated
            // 1.5 is skipped, and 1.2 reapplies the same full bar.
            if (currentHp != value)
            {
                currentHp = value;
                float barValue = value;
				if (barValue > 1)
				{
					barValue = 1;
				}
				if (barValue < 0)
					barValue = 0;
                blood_value.fillAmount = barValue;
            }
        }
    }
}
