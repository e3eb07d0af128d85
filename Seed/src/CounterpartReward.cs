/*
 * Fills a three-slot reward panel. setRewardInfo pushes each slot's icon, count, name, chip flag,
 * background and rarity into its CounterpartRewardItem. setEffectActive toggles the reward effect
 * and sets the tip text. Awake stores the instance in the static Instance field, so callers reach
 * whichever panel woke last.
 */
using UnityEngine;

public class CounterpartReward: MonoBehaviour 
{
	public static CounterpartReward Instance = null;
	
	
	public CounterpartRewardItem leftReward;
	public CounterpartRewardItem middleReward;
	public CounterpartRewardItem rightReward;
	public UILabel tips;
	public GameObject rewardEffect;
	
	public GUIModel guiModel;
	
	void Awake () 
	{	
		Instance = this;
	}
	
	public void setRewardInfo(string leftIcon,string leftNum,string leftName,bool leftChip,string leftBg,string leftRare,
		string middleIcon,string middleNum,string middleName,bool middleChip,string middleBg,string middleRare,
		string rightIcon,string rightNum,string rightName,bool rightChip,string rightBg,string rightRare)
	{
		leftReward.setIcon(leftIcon);
		leftReward.setNum(leftNum);
		leftReward.setName(leftName);
		leftReward.setChip(leftChip);
		leftReward.SetBg(leftBg);
		leftReward.SetRare(leftRare);
		
		middleReward.setIcon(middleIcon);
		middleReward.setNum(middleNum);
		middleReward.setName(middleName);
		middleReward.setChip(middleChip);
		middleReward.SetBg(middleBg);
		middleReward.SetRare(middleRare);
		
		rightReward.setIcon(rightIcon);
		rightReward.setNum(rightNum);
		rightReward.setName(rightName);
		rightReward.setChip(rightChip);
		rightReward.SetBg(rightBg);
		rightReward.SetRare(rightRare);
	}
	
	public void setEffectActive(bool active,string text)
	{
		// UpCount is zeroed on every call, whether the effect is being shown or hidden.
		guiModel.UpCount = 0;
		rewardEffect.SetActive(active);
		tips.text = text;
	}
}
