/*
 * Shows progress as a bar whose width PercentToVal derives from the cur/need ratio, plus a
 * "cur/need" text label.
 */
using UnityEngine;

public class TreeBarControl : MonoBehaviour {
    public UISprite progressBar;
    public UILabel numLabel;
	private PercentToVal Change;
	public string NumLabel
	{
		set { numLabel.text = value; }
	}

	// Use this for initialization
	void Start ()
	{
		if( null == Change )
		{
			Change = progressBar.transform.GetComponent<PercentToVal>();
		}
	}
	
	void Update () {

	}
	
	public void SetTreeProgress(int curVal, int needVal )
	{
		// Fetched here as well as in Start, so a call made before Start still has the converter.
		if( null == Change )
		{
			Change = progressBar.transform.GetComponent<PercentToVal>();
		}
		
		float persent = (float)curVal / (float)needVal;

		// Zero hides the bar, yet the label still reads e.g. "0/10".
		if (curVal == 0)
		{
			progressBar.enabled = false;
		}
		else
		{
			progressBar.enabled = true;
			int width = (int)Change.GetVal(persent);
			progressBar.width = width;
		}
        numLabel.text = curVal.ToString() + "/" + needVal.ToString();
	}
}
