/*
 * Singleton label whose write-only Val property sets the displayed text.
 */
using UnityEngine;

public class RechargeEffect : MonoBehaviour {

    public UILabel val;
   
    public static RechargeEffect Instance = null;
	void Awake ()
    {
        Instance = this;
	}

    public string Val
    {
        set
        {
            val.text = value;
        }
    }
}
