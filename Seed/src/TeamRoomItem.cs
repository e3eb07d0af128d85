/*
 * One room entry in a scrollable room list. It shows the owner role, a join or cannot-join button,
 * and a member count as both a label and a bar.
 */
using UnityEngine;


public class TeamRoomItem : MonoBehaviour
{
	public long roomID;
	public UISprite roleIcon;
	public UILabel roleLevel;
	public UILabel roleName;
	public UISprite memberBar;
	public PercentToVal memberVal;
	public UILabel memberProgress;
	public GameObject buttonAdd;
	public GameObject buttonCantAdd;
	public ScrollViewController controller;

	/// <summary>
	/// Forwards drags to the list controller, so dragging an entry scrolls the whole list.
	/// </summary>
	public void OnDrag(Vector2 delta)
	{
		controller.OnDrag(delta);
	}
	
	public void setRoleIcon(string icon)
	{
		roleIcon.spriteName = icon;
	}
	
	public void setRoleLevel(string level)
	{
		roleLevel.text = "Lv." + level;
	}
	
	public void setRoleName(string name)
	{
		roleName.text = name;
	}
	
	public void setButtonAddActive(bool active)
	{
		buttonAdd.SetActive(active);
		buttonCantAdd.SetActive(!active);
	}

	private void setProgressBarValue(int current, int max)
	{
		// For example, 3 of 5 gives 0.6, which memberVal maps to a bar width. Ratios above 1 are
		// capped, and a count of 0 hides the bar.
		float progress = (float)current/(float)max;
		if(progress>1.0f)
			progress=1.0f;
		if(current==0)
		{
			memberBar.enabled = false;
		}
		else
		{
			memberBar.enabled = true;
			int value = (int)memberVal.GetVal(progress);
			memberBar.width = value;
		}
	}
	
	public void setProgressLabel(int original, int max)
	{
		memberProgress.text = original.ToString() + "/" + max.ToString();
		setProgressBarValue(original,max);
	}
}
