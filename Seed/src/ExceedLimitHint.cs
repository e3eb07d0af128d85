using UnityEngine;

/// <summary>
/// Holds references for the challenge hint panel; it has no behaviour of its own.
/// </summary>
public class ExceedLimitHint : MonoBehaviour
{
	
	 public static ExceedLimitHint Instance = null;
	
	public Transform OffsetTrans;
	public Transform RewardTrans;
	public UILabel label1;
	
	public UIPanelController uiPanelController;

	// Use this for initialization
	void Awake ()
	{
		  Instance = this;
	}
	
	void Start ()
	{
	
	}
	
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
