/*
 * One row of the task list: name, description and an optional tag sprite. It can play a shrink
 * animation on the tag, and it forwards drags and presses to its MainTasksControl along with its
 * ItemID. Clicks go through a timer shared in NGUICommonTools, which accepts at most one click per
 * 0.3 seconds of real time.
 */
using UnityEngine;
using Seed;

public class MainTaskItem : MonoBehaviour
{
    public int ItemID = -1;


    public UILabel Name;
    public UILabel Desc;
    public UISprite TagBg;

    public MainTasksControl taskControl;
    public GameObject effectobj;

    private bool isDrag = false;
    void Start()
    {

    }

    void Update()
    {

    }

    public void SetTagIcon(string iconName)
    {
        // Only the empty string hides the tag; null is not equal to string.Empty, so it takes the
        // else branch.
        if (string.Empty == iconName)
        {
            TagBg.enabled = false;
        }
        else
        {
            TagBg.spriteName = iconName;
            TagBg.enabled = true;
        }
    }


    public void Play()
    {
        // The tag jumps to three times its size and shrinks back to 1 over 0.8 seconds, with
        // iTween easeInOutExpo in local space.
        TagBg.gameObject.transform.localScale = new Vector3(3f, 3f, 1);
        iTween.ScaleTo(TagBg.gameObject, iTween.Hash("scale", new Vector3(1, 1f, 1), "time", 0.8f, "islocal", true, "easetype", iTween.EaseType.easeInOutExpo));
    }

    void OnComplete()
    {
    }

    void OnDrag(Vector2 delta)
    {
        // Marks the current press as a drag, so the release that follows is not taken as a click.
        isDrag = true;
        taskControl.OnDrag(delta);
    }

    void OnPress(bool pressed)
    {
        // The first press event after a drag clears the flag; a release is passed on to the
        // control so it can finish the drag.
        if (isDrag)
        {
            isDrag = false;
            if (!pressed)
                taskControl.OnPress(pressed, this.ItemID);
            return;
        }
        if (pressed)
            return;
        // A release within 0.3 seconds of the last accepted click, by any user of the shared
        // timer, is dropped.
        if (NGUICommonTools.sNextClickTime < Time.realtimeSinceStartup)
        {
            taskControl.OnPress(pressed, this.ItemID);
            NGUICommonTools.sNextClickTime = Time.realtimeSinceStartup + 0.3f;
        }
    }
}
