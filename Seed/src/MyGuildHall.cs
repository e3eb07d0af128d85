using UnityEngine;

/// <summary>
/// The hall tab of the own-guild screen: the guild's name, level, funds, members, notice and
/// declaration, and the player's position and contribution.
/// </summary>
public class MyGuildHall : MonoBehaviour
{
	public UILabel nameLab;
	public UILabel levelLab;
	public UILabel moneyLab;
	public UILabel memberLab;
	public UILabel positionLab;
	public UILabel contributeLab;
	public UILabel noticeLab;
	public UILabel declarationLab;
	public UILabel dissolveLab;
	public UIInput noticeInput;
	public UIInput declarationInput;
}
