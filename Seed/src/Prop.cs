/*
 * Shows a partner's attack, protection, level and power. The level and power setters size bar
 * sprites through a PercentToVal component and write "val/max" labels. The attack and protection
 * setters leave the label empty for zero. Each setter does nothing when its widgets are
 * unassigned.
 */
using UnityEngine;

public class Prop : MonoBehaviour {

	public UILabel attlabel;
	public UILabel protectlabel;
	public UILabel lvlabel;
	public UILabel qualabel;
	public UISprite progressLvlBar;
	public UISprite progressPowerBar;

	public UILabel prop;
	public UILabel prop2;

	public GameObject swallowobj;
	public GameObject flyobj;
	public UILabel lvllimit;
	public UILabel flylimit;
	public UILabel noflyup;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void SetPower(int val , int max){


		if (qualabel != null && progressPowerBar != null) {

			// The val/max ratio is turned into a pixel width by PercentToVal; for example 30/60
			// passes 0.5. A val of zero hides the bar instead.
			float pros =  ((float)val)/((float)max);
			if(val == 0){
				progressPowerBar.enabled = false;
			}else{
				progressPowerBar.enabled = true;
				PercentToVal p = progressPowerBar.transform.GetComponent<PercentToVal>();

				int v = (int)(p.GetVal(pros));
				progressPowerBar.width = v;
			}

			qualabel.text = val.ToString () + "/" + max.ToString ();
		}
	}

	public void SetLevel(int val , int max){
		if (lvlabel != null && progressLvlBar != null) {
			// Same steps as SetPower; for example 5/10 gives a label of "5/10" and a ratio of 0.5.
			float pros =  ((float)val)/((float)max);
			if(val == 0){
				progressLvlBar.enabled = false;
			}else{
				progressLvlBar.enabled = true;
				PercentToVal p = progressLvlBar.transform.GetComponent<PercentToVal>();
				
				int v = (int)(p.GetVal(pros));
				progressLvlBar.width = v;
			}
			
			lvlabel.text = val.ToString () + "/" + max.ToString ();
		}
	}

	public void SetAtt(int val){
		if (attlabel != null) {
			// Zero is shown as an empty label, not as "0".
			if(val == 0)
			{
				attlabel.text = string.Empty;
				return ;
			}
			attlabel.text = val.ToString();
		}
	}

	public void SetProtect(int val){
		if (protectlabel != null) {
			if(val == 0)
			{
				protectlabel.text = string.Empty;
				return ;
			}
			protectlabel.text = val.ToString();
		}
	}
}
