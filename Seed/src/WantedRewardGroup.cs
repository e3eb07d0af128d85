using UnityEngine;

/// <summary>
/// One reward tier row. It holds a rank label, a title and five item slots.
/// </summary>
public class WantedRewardGroup : MonoBehaviour
{    
    public UILabel ranklabel;
	
	public UILabel title;
	
	public WantedRewardItem[] items = new WantedRewardItem[5];
	
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
