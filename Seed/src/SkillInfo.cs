/*
 * Holds the widgets of the skill detail panel for other scripts to fill.
 */
using UnityEngine;

public class SkillInfo : MonoBehaviour {
    public UILabel Name;
    public UILabel Describe1;
    public UILabel essence;
    public Transform upLevelBtnTran;
}
