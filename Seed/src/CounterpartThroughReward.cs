/*
 * Drives a reward screen with three reward slots (left, middle, right), a highlight marker, a
 * claim button and a list of nearby-hero entries. The code that calls it fills the hero entries
 * with addRole, the slot visuals with setRewardInfo and the slot IDs with setRewardID. Afterwards
 * selectItem moves the highlight and writes the chosen slot's ID into getReward.Tag. That tag is
 * the only place the current choice is kept, so whatever handles the claim button reads the
 * selection from it.
 */
using UnityEngine;
using System.Collections.Generic;

public class CounterpartThroughReward : MonoBehaviour {
    public static CounterpartThroughReward Instance = null;
    void Awake()
    {
        // Static handle for other scripts; if several instances wake, the last one to run Awake is
        // the one kept.
        Instance = this;
    }
    public CounterpartReward rewards;
    public GameObject selectObj;
    /// <summary>
    /// Slots filled by addRole; the list must already hold an entry at every index a caller passes.
    /// </summary>
    public List<CounterpartRoleItem> roles = new List<CounterpartRoleItem>();

    public NGUIButtonEvent leftReward;
    public NGUIButtonEvent middleReward;
    public NGUIButtonEvent rightReward;

    /// <summary>
    /// Claim button; its Tag holds the ID of the selected reward as a string, or an empty string
    /// after an unrecognised selection.
    /// </summary>
    public NGUIButtonEvent getReward;

    #region 邻近英雄
    /// <summary>
    /// 增加邻近英雄
    /// </summary>
    public void addRole(int index, int roleID, string name, string icon, string damage,bool canAdd)
    {
        // Writes straight into roles[index] with no bounds check, so an index outside the list
        // throws before anything is set; the entry is made visible only after all its fields are
        // filled.
        roles[index].setFriendID(roleID);
        roles[index].setRoleName(name);
        roles[index].setRoleIcon(icon);
        roles[index].setCombatNum(damage);
        roles[index].setButtonAddFriendActive(canAdd);
        roles[index].gameObject.SetActive(true);
    }
    #endregion

    #region 奖励信息
    /// <summary>
    /// 设置奖励信息
    /// </summary>
    public void setRewardInfo(string leftIcon, string leftNum, string leftName, bool leftChip, string leftbg, string leftRare,
        string middleIcon, string middleNum, string middleName, bool middleChip, string middleBg, string middleRare,
        string rightIcon, string rightNum, string rightName, bool rightChip, string rightBg, string rightRare)
    {
        // Pure pass-through: the eighteen values go unchanged to the CounterpartReward component
        // in the same order.
        rewards.setRewardInfo(leftIcon, leftNum, leftName, leftChip, leftbg, leftRare,
            middleIcon, middleNum, middleName, middleChip, middleBg, middleRare,
            rightIcon, rightNum, rightName, rightChip, rightBg, rightRare);
    }
    #endregion


    /// <summary>
    /// 对应左中右的ID
    /// </summary>
    int LeftID, MiddleID, RightID;
    public void setRewardID(int leftID,int middleID,int rightID)
    {
        LeftID = leftID; MiddleID = middleID; RightID = rightID;
        // Selects the middle reward by default: the tag becomes the middle ID without moving the
        // highlight. A later selectItem call replaces it.
        getReward.Tag = MiddleID.ToString();
    }

    #region 选择左中右
    /// <summary>
    /// 选中对应的奖励
    /// </summary>
    public void selectItem(string tag)
    {
        // Tags other than "left", "middle" and "right" clear the claim tag but leave the highlight
        // where it was.
        switch (tag)
        {
            case "left":
                showSelectEffect(leftReward.gameObject);
                getReward.Tag = LeftID.ToString();
                break;
            case "middle":
                showSelectEffect(middleReward.gameObject);
                getReward.Tag = MiddleID.ToString();
                break;
            case "right":
                showSelectEffect(rightReward.gameObject);
                getReward.Tag = RightID.ToString();
                break;
            default:
                getReward.Tag = string.Empty;
                break;
        }
        
    }

    /// <summary>
    /// 显示选中效果
    /// </summary>
    private void showSelectEffect(GameObject obj)
    {
        // There is one highlight object, which is reparented under the chosen slot and centred on
        // it, so selecting another slot moves it away from the previous one.
        selectObj.transform.parent = obj.transform;
        selectObj.transform.localPosition = Vector3.zero;
        selectObj.SetActive(true);
    }
    #endregion
}
