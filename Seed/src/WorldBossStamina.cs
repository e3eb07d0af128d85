/*
 * Exposes a single label through a static Instance set in Awake so other code can set its text.
 */
using UnityEngine;

public class WorldBossStamina : MonoBehaviour {

	public static WorldBossStamina Instance = null;
   
	void Awake()
	{
		Instance = this;
	}
	
	public UILabel label;
    
    public void SetShowLabel(string str)
    {
        label.text = str;
    }
}
