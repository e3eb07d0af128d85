using UnityEngine;

/// <summary>
/// Passes drags through to the panel so dragging on a reward still scrolls the list.
/// </summary>
public class TaskDailyAwardItem : MonoBehaviour {


    public DynamicTexture TaskIcon;
    public UISprite TaskIconBg;
    public UILabel TaskNum;
    public UIPanelController PanelController;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	void OnDrag(Vector2 delta) 
	{
        PanelController.OnDrag(delta);
	}


}
