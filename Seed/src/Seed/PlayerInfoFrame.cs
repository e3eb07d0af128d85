/*
 * Shows the local player's portrait, HP and MP bars, level number and a ring-shaped exp bar. Start
 * finds the child widgets under one fixed path and publishes the frame through the static
 * Instance. Update recomputes the HP and MP fractions every frame from the local actor data.
 * Outside callers push the portrait, level and exp through setIcon, setLevel and setExp.
 */
using UnityEngine;
using Seed;
namespace Seed
{
	class PlayerInfoFrame : GUIFrame
	{	
		public static PlayerInfoFrame Instance = null;
		NGUISlider hpslider;
		NGUISlider mpslider;
		UISprite icon;
		UILabel level;
		NGUIAnnularSlider expslider;

		public override void RegisterEvents ()
		{
		}

		public override void UnRegisteEvents ()
		{

		}
		
		public override void Start ()
		{
			base.Start ();
			Instance = this;
			Transform trans  = Root.transform.FindChild ("Camera/Anchor/Panel/Transform");
			icon = trans.FindChild ("icon").GetComponent<UISprite> ();
			hpslider = trans.FindChild ("HP").GetComponent<NGUISlider> ();
			mpslider = trans.FindChild ("MP").GetComponent<NGUISlider> ();
			level = trans.FindChild ("exp/num").GetComponent<UILabel>();
			expslider = trans.FindChild ("exp").GetComponent<NGUIAnnularSlider> ();
		}
		
		public override void Update ()
		{
			base.Update ();
			// Until the local user and its actor data exist, the bars keep whatever values they
			// last had.
			if (App.game.localUserData == null || App.game.localUserData.actorData == null) {
				return;
			}

			// The *1f makes the division floating point, so HP 30 of HPMAX 120 gives 0.25 and not
			// an integer quotient.
			this.setHP (App.game.localUserData.actorData.HP*1f/App.game.localUserData.actorData.HPMAX);
			this.setMP (App.game.localUserData.actorData.MP*1f/App.game.localUserData.actorData.MPMAX);
			
		}
		public void setIcon()
		{
			// Only careers 1 and 2 pick a portrait sprite and its vertical offset; any other value
			// leaves the icon as it was.
			switch (App.game.localUserData.Career) {
			case 1:
				icon.spriteName="headhoupvp";
				icon.transform.localPosition = new UnityEngine.Vector3(0,3.77f,0);
                    break;
			case 2:
				icon.spriteName="headhupvp";
				icon.transform.localPosition = new UnityEngine.Vector3(0,1.42f,0);
				break;
			}
		}
		public void setLevel(int lv)
		{
			if (level != null) {
				level.text =lv.ToString();	
			}
		}
		public void setHP(float hpvalue)
		{
			if (hpslider != null) {
				hpslider.currentvalue=hpvalue;
			}
		}
		public void setMP(float mpvalue)
		{
			if (mpslider != null) {
				mpslider.currentvalue=mpvalue;
			}
		}
		public void setExp(float exp)
		{
			if (expslider != null) {
				expslider.currentvalue=exp;
			}
		}

	}
}
