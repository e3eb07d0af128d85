/*
 * View references for one resource-stage row. ResourcePVE.AddItem fills the labels, the icon and
 * the button tag, and sets Operation/Level visibility.
 */
using UnityEngine;

public class ResourceItem : MonoBehaviour {

		public UILabel    Title;
		public UILabel    Description;
		public UILabel    ButtonTitle;
		public UILabel    FreeTimes;
		public UILabel    CostStamina;
		public DynamicTexture     Icon;
    public NGUIButtonEvent buttonEvent;
        public UILabel Level;
	   public Transform Operation;

}
