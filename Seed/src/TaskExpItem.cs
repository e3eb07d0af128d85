/*
 * Drives one row of the experience task list. Write-only properties set its text, the task state
 * decides which of four buttons is visible, stars show a count, and the accept button can be
 * greyed out. All four buttons carry ItemID as their tag, so a click reports which row it came
 * from.
 */
using UnityEngine;


public class TaskExpItem : MonoBehaviour {


	public UILabel taskDesc;
	public UILabel exp;
    public UILabel coin;
	public UILabel stamina;

	public UISprite[] Star;
	
	public Transform AcceptBtn;
	public Transform CancleBtn;
	public Transform GoBtn;
    public Transform AwardBtn;
    public UISprite acceptActiveBg;
    public UISprite acceptDisactiveBg;
    public int ItemID = -1;

	
	public string TaskDesc
	{
		set{taskDesc.text = value;}
	}
	
	public string Exp
	{
		set { exp.text = value;}
	}

    public string Coin
	{
        set { coin.text = value; }
	}
	
	public string Stamina
	{
		set { stamina.text = value;}
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Must run after ItemID is assigned; TasksExpControl calls it right after setting ItemID.
	/// </summary>
	public void InitDealEventId()
	{
		GoBtn.GetComponent<NGUIButtonEvent>().Tag = ItemID.ToString();
		CancleBtn.GetComponent<NGUIButtonEvent>().Tag = ItemID.ToString();
		AcceptBtn.GetComponent<NGUIButtonEvent>().Tag = ItemID.ToString();
        AwardBtn.GetComponent<NGUIButtonEvent>().Tag = ItemID.ToString();
	}

	
	/// <summary>
	/// Buttons are shown and hidden by scale (one or zero), not by active state. Getable shows
	/// accept, submitable shows go and cancel, and finlished shows the award button. Any other
	/// value changes nothing.
	/// </summary>
	public void SetTaskState(int state)
	{
		switch(state)
		{
			case (int)TaskManager.TaskState_E.getable:
                AcceptBtn.transform.localScale = Vector3.one;      GoBtn.transform.localScale =Vector3.zero;
                CancleBtn.transform.localScale = Vector3.zero;     AwardBtn.transform.localScale = Vector3.zero;
				break;
			case (int)TaskManager.TaskState_E.submitable:
                AcceptBtn.transform.localScale = Vector3.zero;     GoBtn.transform.localScale = Vector3.one;
                CancleBtn.transform.localScale = Vector3.one;      AwardBtn.transform.localScale = Vector3.zero;
				break;
			case (int)TaskManager.TaskState_E.finlished:
                AcceptBtn.transform.localScale = Vector3.zero;     GoBtn.transform.localScale = Vector3.zero;
                CancleBtn.transform.localScale = Vector3.zero;     AwardBtn.transform.localScale = Vector3.one;
				break;

			default:
				break;
		}
	}


	/// <summary>
	/// Enables the first count stars and disables the rest, so 2 of 5 lights stars 0 and 1. Count
	/// must not exceed Star.Length. Zero or a negative count disables every star.
	/// </summary>
	public void SetStar(int count)
	{
		
		int i = 0;
		for( ; i < count; i++)
		{
			Star[i].enabled = true;
		}
		
		for( ; i < Star.Length; i++)
		{
			Star[i].enabled = false;
		}
	}

    /// <summary>
    /// Disabling swaps in the inactive background and turns off the collider, so the accept button
    /// stops receiving clicks.
    /// </summary>
    public void EnableBtn(bool isEnable)
    {
        if (isEnable)
        {
            acceptActiveBg.enabled = true;
            acceptDisactiveBg.enabled = false;
            AcceptBtn.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            acceptActiveBg.enabled = false;
            acceptDisactiveBg.enabled = true;
            AcceptBtn.GetComponent<BoxCollider>().enabled = false;
        }
    }


}
