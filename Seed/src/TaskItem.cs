using UnityEngine;

/// <summary>
/// Quest list row that forwards drags and taps to its TasksControl.
/// </summary>
public class TaskItem : MonoBehaviour {


	public UILabel Name;

    public UISprite SelBg;
    public TasksControl taskControl;

    public int ItemID = -1;
    private bool isDrag = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    
    void OnDrag(Vector2 delta)
    {
        isDrag = true;
        taskControl.OnDrag(delta);
    }

    /// <summary>
    /// The release that ends a drag is passed on to the control to finish the drag instead of
    /// counting as a tap. Taps go through only after a shared 0.3 second cooldown.
    /// </summary>
    void OnPress(bool pressed)
    {
        if (isDrag)
        {
            isDrag = false;
            if (!pressed)
                taskControl.OnPress(pressed, this.ItemID);
            return;
        }
        
        if(pressed)
            return;
        if (NGUICommonTools.sNextClickTime < Time.realtimeSinceStartup)
        {
            taskControl.OnPress(pressed, this.ItemID);
            NGUICommonTools.sNextClickTime = Time.realtimeSinceStartup + 0.3f;
        }
    }
}
