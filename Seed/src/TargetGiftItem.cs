/*
 * References for one target gift row: two texts, collect and unavailable buttons, its click event
 * and four gift package slots.
 */
using UnityEngine;

public class TargetGiftItem : MonoBehaviour
{
	public UILabel txtLab1;
	public UILabel txtLab2;
	public Transform collectButton;
	public Transform cantColButton;
	public NGUIButtonEvent buttonEvent;
	public CLGGiftPackage[] gp = new CLGGiftPackage[4];
}
