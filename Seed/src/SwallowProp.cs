/*
 * Sets labels and experience bars that show pairs of current and next values; each text setter
 * skips any label that is not assigned. Bar widths come from a PercentToVal component on each bar,
 * which turns a fraction of the maximum into a width.
 */
using UnityEngine;

public class SwallowProp : MonoBehaviour
{
	public UILabel attlabel;
	public UILabel nextattlabel;
	public UILabel protectlabel;
	public UILabel nextprotectlabel;
	public UILabel qualabel;
	public UILabel nextqualabel;
	public UILabel explabel;
	public UILabel limlabel;
	public UILabel nextlimlabel;
	public UISprite progressExpBar;
	public UISprite progressnextExpBar;
	public UILabel proplabel;
	public UILabel proplabel2;
	public GameObject expobj;
	public UILabel powerlimlabel;
	public UILabel goto1;
	public UILabel goto2;
	private void Start()
	{
	}
	private void Update()
	{
	}
	public void SetProp(string prop, string prop2)
	{
		if (this.proplabel != null)
		{
			this.proplabel.text = prop;
		}
		if (this.proplabel2 != null)
		{
			this.proplabel2.text = prop2;
		}
	}
	public void SetPower(string cur, string next)
	{
		if (this.qualabel != null)
		{
			this.qualabel.text = cur;
		}
		if (this.nextqualabel != null)
		{
			this.nextqualabel.text = next;
		}
	}
	public void SetLimit(string val, string max)
	{
		if (this.limlabel != null)
		{
			this.limlabel.text = val;
		}
		if (this.nextlimlabel != null)
		{
			this.nextlimlabel.text = max;
		}
	}
	/// <summary>
	/// Both bars are scaled against max: with val 30, next 60 and max 120 the fractions are 0.25
	/// and 0.5. A zero value hides its bar instead of sizing it. Only explabel and progressExpBar
	/// are checked, so the second bar must be assigned too.
	/// </summary>
	public void setExp(int val, int next, int max)
	{
		if (this.explabel != null && this.progressExpBar != null)
		{
			float num = (float)val / (float)max;
			if (val == 0)
			{
				this.progressExpBar.enabled = false;
			}
			else
			{
				this.progressExpBar.enabled = true;
				PercentToVal component = this.progressExpBar.transform.GetComponent<PercentToVal>();
				int width = (int)component.GetVal(num);
				this.progressExpBar.width = width;
			}
			num = (float)next / (float)max;
			if (next == 0)
			{
				this.progressnextExpBar.enabled = false;
			}
			else
			{
				this.progressnextExpBar.enabled = true;
				PercentToVal component2 = this.progressnextExpBar.transform.GetComponent<PercentToVal>();
				int width2 = (int)component2.GetVal(num);
				this.progressnextExpBar.width = width2;
			}
			// The label shows the next value over the maximum, e.g. 60/120, not the current value.
			this.explabel.text = next.ToString() + "/" + max.ToString();
		}
	}
	/// <summary>
	/// Plain number labels; SetProtect works the same way.
	/// </summary>
	public void SetAtt(int val, int next)
	{
		if (this.attlabel != null)
		{
			this.attlabel.text = val.ToString();
		}
		if (this.nextattlabel != null)
		{
			this.nextattlabel.text = next.ToString();
		}
	}
	public void SetProtect(int val, int next)
	{
		if (this.protectlabel != null)
		{
			this.protectlabel.text = val.ToString();
		}
		if (this.nextprotectlabel != null)
		{
			this.nextprotectlabel.text = next.ToString();
		}
	}
}
