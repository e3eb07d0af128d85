/*
 * Shows one attribute row with a current value and a next-level value, as text labels and bar
 * widths. SetInitPropVal sets the begin value that both bars measure from. SetPropVal stores the
 * current value, and SetNextPropVal uses it to hide the next bar when the two values match, so
 * SetPropVal must run first. Each bar's width comes from a PercentToVal component on that bar,
 * fetched in Awake.
 */
using UnityEngine;

public class WingPropItem : MonoBehaviour {
	
	public UILabel propName;
	public UILabel prop1Name;
	private PercentToVal CurChange;
	private PercentToVal NextChange;
	public UISprite curProgressBar;
	public UISprite nextProgressBar;
	public UILabel curPropVal;
	public UILabel nextPropVal;
	public UISprite upgradeProp;
	
	private int beginVal = 0;
	/// <summary>
	/// This field is not read by either bar calculation, because both setters take their own
	/// totalVal parameter, which hides this field.
	/// </summary>
	private int totalVal = 0;
	
	private int mCurVal;
	
	public string PropName
	{
		set
		{
			propName.text = value;
			prop1Name.text = value;
		}
	}
	
	// Use this for initialization
	void Awake () 
	{
		if(null == CurChange)
		{
			CurChange = curProgressBar.transform.GetComponent<PercentToVal>();
		}
		if(null == NextChange)
		{
			NextChange = nextProgressBar.transform.GetComponent<PercentToVal>();
		}
	}
	
	public void SetInitPropVal(int _beginVal, int _totalVal)
	{
		beginVal = _beginVal;
		totalVal = _totalVal;
	}
	
	public void SetPropVal(int curVal, int totalVal)
	{
		curPropVal.text = "+" + curVal.ToString();
		mCurVal = curVal;
		// At the begin value the bar is hidden and the method returns early, so the label colour
		// keeps whatever the previous call set.
		if(beginVal == curVal)
		{
			curProgressBar.enabled = false;
			return;
		}
		
		curProgressBar.enabled = true;
		if(curVal == totalVal)
		{
			// Reaching the total turns the value yellow; below the total it is white.
			curPropVal.color = new Color(255/255f, 234/255f, 0/255f);
		}
		else
		{
			curPropVal.color = Color.white;
		}
		// With begin 10, total 50 and current 30, percent is 20 / 40 = 0.5.
		float percent = (curVal - beginVal) * 1.0f / (totalVal - beginVal);
			int curLen    = (int)CurChange.GetVal(percent);

			curProgressBar.width = curLen;
	}
	
	public void SetNoShowNextPropVal()
	{
		nextProgressBar.enabled = false;
		upgradeProp.enabled = false;
		nextPropVal.text = string.Empty;
	}
	
	public void SetNextPropVal(int nextVal, int totalVal)
	{
		// The next bar and upgrade marker are hidden when the next value equals the begin value or
		// the stored current value, since then there is no gain to show.
		if(beginVal == nextVal || mCurVal == nextVal)
		{
			nextProgressBar.enabled = false;
			upgradeProp.enabled = false;
			nextPropVal.text = string.Empty;
			return;
		}
		
		nextProgressBar.enabled = true;
		upgradeProp.enabled = true;
		nextPropVal.text = "+" + nextVal.ToString();
		float percent = (nextVal - beginVal) * 1.0f / (totalVal - beginVal);
		int nextLen    = (int)NextChange.GetVal(percent);
		
		nextProgressBar.width = nextLen;
	}
}
